namespace Rallevia.Vehicle.PerformanceCurve
{
    /// <summary>
    /// this class does not contain notch.xml's path
    /// This doesn't be written in bvt file
    /// 性能曲線の内部で使われる
    /// </summary>
    class Paths
    {
        /// <summary>
        /// 引張力のパス
        /// </summary>
        string force;
        /// <summary>
        /// 最大引張力のパス
        /// </summary>
        string maxForce;
        /// <summary>
        /// 電流値（Experimental）
        /// </summary>
        string current;
        /// <summary>
        /// 最大電流値（Experimental）
        /// </summary>
        string maxCurrent;
        /// <summary>
        /// 無負荷時電流値？（Experimental）
        /// </summary>
        string noLoadCurrent;
        /// <summary>
        /// 性能曲線のパラメータ
        /// </summary>
        string parameters;
    }
}
