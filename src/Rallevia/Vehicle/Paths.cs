using BrasarelTool;
namespace Rallevia.Vehicle
{
    /// <summary>
    /// this document has paths for performanceCurve, parameters, panel, sound, and motorNoise
    /// 操作パネル、運転タイマーの設定に使う
    /// </summary>
    public class Paths
    {
        /// <summary>
        /// 性能曲線のパス
        /// </summary>
        string performanceCurve;
        /// <summary>
        /// パラメータのパス
        /// </summary>
        string parameters;
        /// <summary>
        /// パネルのパス
        /// </summary>
        string panel;
        /// <summary>
        /// サウンドのパス
        /// </summary>
        string sound;
        /// <summary>
        /// モータ音のパス
        /// </summary>
        string motornoise;
    }
}
