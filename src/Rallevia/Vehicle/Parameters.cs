namespace Rallevia.Vehicle
{
    public static class Parameters
    {
        public static class NoSection
        {
            public static bool FirstCar { get; set; }
            public static bool LoadCompensating { get; set; }
        }

        public static class Dynamics
        {
            /// <summary>
            /// Resets every dynamics value to its default. Program.Main calls it before the window
            /// opens; until it runs the properties are 0.0.
            /// </summary>
            public static void Initialize()
            {
                MotorcarWeight = 35000.0;
                TrailerWeight = 30000.0;
                // Counts are doubles, so a fractional count can be stored.
                MotorcarCount = 1.0;
                TrailerCount = 1.0;
                MotorcarInertiaFactor = 0.1;
                TrailerInertiaFactor = 0.05;
                CarLength = 20.0;
                RunningResistanceFactorA = 0.351;
                RunningResistanceFactorB = 9.3;
                RunningResistanceFactorC = 797.0;
                CurveResistanceFactor = 0.0;
            }

            public static double MotorcarWeight { get; set; }
            public static double TrailerWeight { get; set; }
            public static double MotorcarCount { get; set; }
            public static double TrailerCount { get; set; }
            public static double MotorcarInertiaFactor { get; set; }
            public static double TrailerInertiaFactor { get; set; }
            public static double CarLength { get; set; }
            public static double RunningResistanceFactorA { get; set; }
            public static double RunningResistanceFactorB { get; set; }
            public static double RunningResistanceFactorC { get; set; }
            public static double CurveResistanceFactor { get; set; }
        }

        public static class Original
        {
            public static double MainmotorCount { get; set; }
            public static double LoadCompensating { get; set; }
        }
    }
}
