namespace OldBrasarel.TrainDat
{
    /// <summary>
    /// ﾓｰﾀｰの騒音情報
    /// </summary>
    public struct MotorNoise
    {
        /// <summary>音量 % 値</summary>
        private int volume;

        /// <summary>振動数指数 値</summary>
        private int frequency;
    }
}
