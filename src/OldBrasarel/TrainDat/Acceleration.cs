namespace OldBrasarel.TrainDat {

    /// <summary>
    /// Acceleration characteristics parameters on each state.
    /// </summary>
    public struct Acceleration {
        /// <summary>
        /// Speeds are in km/h and accelerations in km/h/s, matching the units used by OrigMath.
        /// </summary>
        private double constAccelerationStart;
        private double constAccelerationEnd;
        private double constPowerStart;
        private double constPowerEnd;
        private double characteristicCurveDegree;

        /// <summary>
        /// Initialize an instance of acceleration parameters on each state.
        /// </summary>
        /// <param name="cas">Acceleration at the start of constant acceleration.</param>
        /// <param name="cae">Acceleration at the end of constant acceleration.</param>
        /// <param name="cps">Acceleration at the start of constant power.</param>
        /// <param name="cpe">Acceleration at the end of constant power.</param>
        /// <param name="ccd">Characteristic curve degree.</param>
        public Acceleration(double cas, double cae, double cps, double cpe, double ccd) {
            constAccelerationStart = cas;
            constAccelerationEnd = cae;
            constPowerStart = cps;
            constPowerEnd = cpe;
            characteristicCurveDegree = ccd;
        }

        /// <summary>
        /// Acceleration at the start of constant acceleration.
        /// </summary>
        public double ConstAccelerationStart {
            get { return constAccelerationStart; }
            set { constAccelerationStart = value; }
        }

        /// <summary>
        /// Acceleration at the end of constant acceleration.
        /// </summary>
        public double ConstAccelerationEnd {
            get { return constAccelerationEnd; }
            set { constAccelerationEnd = value; }
        }

        /// <summary>
        /// Acceleration at the start of constant power.
        /// </summary>
        public double ConstPowerStart {
            get { return constPowerStart; }
            set {
                // Negative speeds are clamped to 0 because the curve formulas divide by these
                // bounds and compare speed against them.
                if (value < 0) {
                    constPowerStart = 0;
                    return;
                }
                constPowerStart = value;
            }
        }

        /// <summary>
        /// Acceleration at the end of constant power.
        /// </summary>
        public double ConstPowerEnd {
            get { return constPowerEnd; }
            set {
                if (value < 0) {
                    constPowerEnd = 0;
                    return;
                }
                constPowerEnd = value;
            }
        }

        /// <summary>
        /// Characteristic curve degree.
        /// </summary>
        public double CharacteristicCurveDegree {
            get { return characteristicCurveDegree; }
            set { characteristicCurveDegree = value; }
        }

        /// <summary>
        /// Max acceleration from constant acceleration opened state.
        /// </summary>
        public double MaxAcceleration {
            get {
                // Returns the larger of the two constant-acceleration values, so a rising or
                // falling first segment both give its peak.
                if (constAccelerationStart > constAccelerationEnd) return constAccelerationStart;
                return constAccelerationEnd;
            }
        }
    }
}
