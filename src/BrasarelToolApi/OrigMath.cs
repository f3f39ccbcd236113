using System;
using System.Drawing;
using System.Linq;

namespace BrasarelToolApi {
    /// <summary>
    /// Collection of methods used by this app.
    /// </summary>
    public static class OrigMath {
        /// <summary>
        /// Standard gravity (m/s^2)
        /// </summary>
        public static double G {
            get { return 9.80665; }
        }
                
        /// <summary>
        /// Calc the linear interpolation of the two points.
        /// </summary>
        /// <param name="x">Target.</param>
        /// <param name="x1">Point 1.x</param>
        /// <param name="y1">Point 1.y</param>
        /// <param name="x2">Point 2.x</param>
        /// <param name="y2">Point 2.y</param>
        /// <returns></returns>
        public static double LinearInterpolation(double x, double x1, double y1, double x2, double y2) {
            // No guard for x1 == x2; equal abscissas divide by zero and give infinity or NaN.
            return y1 + (x - x1) / (x2 - x1) * (y2 - y1);
        }

        /// <summary>
        /// Create nonselected index color from input color.
        /// </summary>
        /// <param name="color">Selected index color.</param>
        /// <returns></returns>
        public static Color NonselectedIndexColor(Color color) {
            // Halving each channel darkens the color; alpha is not passed, so the result is fully
            // opaque.
            return Color.FromArgb(color.R / 2, color.G / 2, color.B / 2);
        }

        /// <summary>
        /// Create nonselected index color from input color.
        /// </summary>
        /// <param name="color">Selected index color.</param>
        /// <param name="rate">Range in 0 to 1.</param>
        /// <returns></returns>
        public static Color NonselectedIndexColor(Color color, double rate) {
            double r;
            // The rate is clamped to 0..1 so each scaled channel stays within 0..255 for
            // Color.FromArgb.
            if (rate > 1) r = 1;
            else if (rate < 0) r = 0;
            else r = rate;

            return Color.FromArgb((int)(color.R * r), (int)(color.G * r), (int)(color.B * r));
        }

        /// <summary>
        /// Brasarel Map Window's calculation judgement function of running resistance force.
        /// This method must be executed before the calc of running resistance force. (like addition, subtraction or coefficient assignment).
        /// </summary>
        public static void CalcRunningResistanceFactor() {
            // With 5 motor cars and 5 trailers, A = 0.275 + 0.076 * 9 = 0.959; the speed-squared
            // term grows with train length.
            Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorA = 0.275 + 0.076 * (Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount + Rallevia.Vehicle.Parameters.Dynamics.TrailerCount - 1);
            Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorB = 0.000242 * Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount * Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight + 2.75e-5 * Rallevia.Vehicle.Parameters.Dynamics.TrailerCount * Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight;
            Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorC = 0.0162 * Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount * Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight + 0.00765 * Rallevia.Vehicle.Parameters.Dynamics.TrailerCount * Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight;
        }

        /// <summary>
        /// Brasarel Map Window's calculation function of running resistance force.
        /// This function can use only after RunningResistanceFactorA, RunningResistanceFactorB and RunningResistanceFactorC are determined.
        /// </summary>
        /// <param name="v">Velocity (km/h)</param>
        /// <returns></returns>
        public static double RunningResistanceForce(double v) {
            // Quadratic in speed: F = A*v^2 + B*v + C, with v in km/h.
            return Math.Pow(v, 2) * Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorA + v * Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorB + Rallevia.Vehicle.Parameters.Dynamics.RunningResistanceFactorC;
        }

        /// <summary>
        /// Convert runing resistance force to acceleration.
        /// </summary>
        /// <param name="v">Velocity (km/h)</param>
        /// <returns></returns>
        public static double RunningResistanceAcceleration(double v) {
            // Multiplying by 3.6 turns m/s^2 into km/h/s, so the result can be compared directly
            // with the acceleration curves.
            return RunningResistanceForce(v) / TotalInertiaMass * 3.6;
        }

        /// <summary>
        /// Calculate acceleration curve from an instance of Acceleration.
        /// </summary>
        /// <param name="acp">An instance of Acceleration.</param>
        /// <param name="x">Current velocity.</param>
        /// <param name="width">The pixel size of x-axis.</param>
        /// <param name="height">The pixel size of y-axis.</param>
        /// <param name="xmax">The max value of x-axis.</param>
        /// <param name="ymax">The max value of y-axis.</param>
        /// <returns></returns>
        public static double CalcAccelerationCurve(OldBrasarel.TrainDat.Acceleration acp, int x, int width, int height, double xmax, double ymax) {
            // Converts a pixel column to a speed; for example x = 100, width = 400, xmax = 120
            // gives v = 30 km/h.
            double v = (double)x / width * xmax;
            double a;

            // The interpolation starts at 0.001 instead of 0, so at v = 0 the value is slightly
            // extrapolated beyond ConstAccelerationStart.
            if (v < acp.ConstPowerStart)
                a = LinearInterpolation(v, 0.001, acp.ConstAccelerationStart, acp.ConstPowerStart, acp.ConstAccelerationEnd);
            else if (v < acp.ConstPowerEnd)
                a = acp.ConstAccelerationEnd * acp.ConstPowerStart / (v + 0.001);
            else a = acp.ConstAccelerationEnd * acp.ConstPowerStart / (acp.ConstPowerEnd + 0.001) * Math.Pow((acp.ConstPowerEnd + 0.001) / (v + 0.001), acp.CharacteristicCurveDegree);

            // The pixel row is counted from the top; the extra 1 shifts the line up by one pixel,
            // and the result is truncated to int before being returned as double.
            return (int)(height - (1 + a * height / ymax));
        }

        /// <summary>
        /// Calculate acceleration curve from an instance of Acceleration.
        /// </summary>
        /// <param name="acp">An instance of Acceleration.</param>
        /// <param name="x">Current velocity.</param>
        /// <param name="width">The pixel size of x-axis.</param>
        /// <param name="height">The pixel size of y-axis.</param>
        /// <param name="xmax">The max value of x-axis.</param>
        /// <param name="ymax">The max value of y-axis.</param>
        /// <returns></returns>
        public static double CalcAccelerationCurve(OldBrasarel.TrainDat.Acceleration acp, double x, int width, int height, double xmax, double ymax) {
            double v = x / width * xmax;
            // Uses the speed-only overload, so this path and the int overload above must be kept
            // giving the same curve.
            double a = CalcAccelerationCurve(acp, v);

            return (int)(height - (1 + a * height / ymax));
        }


        /// <summary>
        /// Calculate acceleration curve from an instance of Acceleration.
        /// </summary>
        /// <param name="acp">An instance of Acceleration.</param>
        /// <param name="v">Current velocity.</param>
        /// <returns></returns>
        public static double CalcAccelerationCurve(OldBrasarel.TrainDat.Acceleration acp, double v) {
            double a;

            // Three regions: a linear start below ConstPowerStart, a constant-power 1/v region up
            // to ConstPowerEnd, then a power-law decay with exponent CharacteristicCurveDegree.
            if (v < acp.ConstPowerStart)
                a = LinearInterpolation(v, 0.001, acp.ConstAccelerationStart, acp.ConstPowerStart, acp.ConstAccelerationEnd);
            else if (v < acp.ConstPowerEnd) 
                a = acp.ConstAccelerationEnd * acp.ConstPowerStart / (v + 0.001);
            else a = acp.ConstAccelerationEnd * acp.ConstPowerStart / (acp.ConstPowerEnd + 0.001) * Math.Pow((acp.ConstPowerEnd + 0.001) / (v + 0.001), acp.CharacteristicCurveDegree);
            
            return a;
        }
        
        /// <summary>
        /// Calculate nondimensional current.
        /// </summary>
        /// <param name="acp">An instance of Acceleration.</param>
        /// <param name="v">Current velocity.</param>
        /// <returns></returns>
        public static double CalcCurrentCurve(OldBrasarel.TrainDat.Acceleration acp, double v) {
            double n;

            // The current curve uses the same first region as the acceleration curve but stays
            // flat in the constant-power region, then decays with exponent degree - 1.
            if (v < acp.ConstPowerStart)
                n = LinearInterpolation(v, 0.001, acp.ConstAccelerationStart, acp.ConstPowerStart, acp.ConstAccelerationEnd);
            else if (v < acp.ConstPowerEnd)
                n = acp.ConstAccelerationEnd;
            else n = acp.ConstAccelerationEnd * Math.Pow((acp.ConstPowerEnd + 0.001) / (v + 0.001), acp.CharacteristicCurveDegree - 1 + 0.001);
            return n;
        }

        /// <summary>
        /// Calculate force from accerelaion.(km/h/s to N)
        /// </summary>
        /// <param name="a">Acceleration</param>
        /// <returns></returns>
        public static double ForceFromAcceleration(double a) {
            // Gives the force per motor car in N: the total inertia mass times acceleration in
            // m/s^2, divided by the motor car count. A count of 0 divides by zero.
            return TotalInertiaMass * (a / 3.6) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount;
        }

        /// <summary>
        /// Calculate force from maximum acceleration.(km/h/s to N)
        /// </summary>
        /// <param name="a">Maximum of acceleration</param>
        /// <returns></returns>
        public static double MaxForceFromAcceleration(double a) {
            // Like ForceFromAcceleration but adds LoadCompensating per car, so the result is the
            // force needed at the heaviest load.
            return (TotalInertiaMass + (Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount + Rallevia.Vehicle.Parameters.Dynamics.TrailerCount) * Rallevia.Vehicle.Parameters.Original.LoadCompensating) * (a / 3.6) / Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount;
        }

        /// <summary>
        /// Calculate acceleration from force.(km/h/s to N)
        /// </summary>
        /// <param name="f">Force</param>
        /// <returns></returns>
        public static double AccelerationFromForce(double f) {
            return f * Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount / TotalInertiaMass * 3.6;
        }

        /// <summary>
        /// Calculate minimum acceleration from force.(km/h/s to N)
        /// </summary>
        /// <param name="f">Force</param>
        /// <returns></returns>
        public static double MinAccelerationFromForce(double f) {
            return f * Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount / MaxTotalInertiaMass * 3.6;
        }

        /// <summary>
        /// Return calculated total inertia mass.
        /// </summary>
        public static double TotalInertiaMass {
            // Each car group's mass is scaled by (1 + inertia factor); for example 5 * 31500 * 1.1
            // + 5 * 31500 * 1.05 = 338625.
            get { return Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount * Rallevia.Vehicle.Parameters.Dynamics.MotorcarWeight * (Rallevia.Vehicle.Parameters.Dynamics.MotorcarInertiaFactor + 1) + Rallevia.Vehicle.Parameters.Dynamics.TrailerCount * Rallevia.Vehicle.Parameters.Dynamics.TrailerWeight * (Rallevia.Vehicle.Parameters.Dynamics.TrailerInertiaFactor + 1); }
        }

        /// <summary>
        /// Return max calculated total inertia mass.
        /// </summary>
        public static double MaxTotalInertiaMass {
            get { return TotalInertiaMass + Rallevia.Vehicle.Parameters.Original.LoadCompensating * (Rallevia.Vehicle.Parameters.Dynamics.MotorcarCount + Rallevia.Vehicle.Parameters.Dynamics.TrailerCount); }
        }

        /// <summary>
        /// Create two dimensional array which represents force.
        /// </summary>
        /// <param name="acp">An array of Accerelations.</param>
        /// <param name="interval">Mesh interval (km/h).</param>
        /// <param name="max">The max velocity of array (km/h).</param>
        /// <returns></returns>
        public static double[,] CreateForceTable(OldBrasarel.TrainDat.Acceleration[] acp, int interval, int max) {
            // Row 0 holds the speed axis and row i holds notch i-1, so the table has acp.Length +
            // 1 rows; max / interval uses integer division, so a remainder speed is dropped.
            double[,] force = new double[acp.Length + 1, max / interval + 1];

            for (int i = 0; i < acp.Length + 1; i++) {
                for (int v = 0; v <= max / interval; v++) {
                    if (i == 0) force[i, v] = v * interval;
                    else force[i, v] = ForceFromAcceleration(CalcAccelerationCurve(acp[i - 1], v * interval));
                }
            }

            return force;
        }

        /// <summary>
        /// Create two dimensional array which represents maximum force.
        /// </summary>
        /// <param name="acp">An array of Accerelations.</param>
        /// <param name="interval">Mesh interval (km/h).</param>
        /// <param name="max">The max velocity of array (km/h).</param>
        /// <returns></returns>
        public static double[,] CreateMaxForceTable(OldBrasarel.TrainDat.Acceleration[] acp, int interval, int max) {
            double[,] maxForce = new double[acp.Length + 1, max / interval + 1];

            for (int i = 0; i < acp.Length + 1; i++) {
                for (int v = 0; v <= max / interval; v++) {
                    if (i == 0) maxForce[i, v] = v * interval;
                    else maxForce[i, v] = MaxForceFromAcceleration(CalcAccelerationCurve(acp[i - 1], v * interval));
                }
            }

            return maxForce;
        }

        /// <summary>
        /// Create two dimensional array which represents current.
        /// </summary>
        /// <param name="acp">An array of Accerelations.</param>
        /// <param name="interval">Mesh interval (km/h).</param>
        /// <param name="max">The max velocity of array (km/h).</param>
        /// <param name="maxAcceleration">Max of acceleration.</param>
        /// <returns></returns>
        public static double[,] CreateCurrentTable(OldBrasarel.TrainDat.Acceleration[] acp, int interval, int max, double maxAcceleration) {
            double[,] current = new double[acp.Length + 1, max / interval + 1];

            for (int i = 0; i < acp.Length + 1; i++) {
                for (int v = 0; v <= max / interval; v++) {
                    if (i == 0) current[i, v] = v * interval;
                    else {
                        // Current is given as a percentage of maxAcceleration; a maxAcceleration
                        // of 0 gives infinity or NaN.
                        current[i, v] = CalcCurrentCurve(acp[i - 1], v * interval) / maxAcceleration * 100;
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Create two dimensional array which represents maximum current.
        /// </summary>
        /// <param name="current">Array of current.</param>
        /// <param name="force">Array of force.</param>
        /// <param name="maxforce">Array of maximum force.</param>
        /// <returns></returns>
        public static double[,] CreateMaxCurrentTable(double[,] current, double[,] force, double[,] maxforce) {
            double[,] maxCurrent = new double[current.GetLength(0), current.GetLength(1)];

            for (int i = 0; i < current.GetLength(0); i++) {
                for (int v = 0; v < current.GetLength(1); v++) {
                    // Scales current by the ratio maxforce / force; the 0.001 avoids division by
                    // zero. Row 0 keeps the speeds.
                    if (i == 0) maxCurrent[i, v] = current[i, v];
                    else maxCurrent[i, v] = current[i, v] * maxforce[i, v] / (force[i, v] + 0.001);
                }
            }
            return maxCurrent;
        }
    }
}
