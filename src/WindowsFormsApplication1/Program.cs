using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Without the dynamics defaults MotorcarCount is 0 and every force divides by zero.
            Rallevia.Vehicle.Parameters.Dynamics.Initialize();
            Application.Run(new Form1());
        }
    }
}
