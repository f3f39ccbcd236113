/*
 * Declares two private data holders for a cab panel. One is for the base panel image: resolution,
 * edge coordinates in px, day and night image names, center and origin. The other is for a pilot
 * lamp: subject, position, day and night images and layer. Each field is private with no accessor,
 * so only code inside its own class can reach it.
 */
namespace Rallevia.Vehicle {
    internal static class Panel
    {
        private class This
        {
            /// <summary>
            /// Sets nothing, so every int field starts at 0 and both image file names at null.
            /// </summary>
            public This()
            {
            }

            #region フィールド
            /// <summary>解像度</summary>
                 private int resolution;
            /// <summary>左 単位：px</summary>
                 private int left;
            /// <summary>上 単位：px</summary>
                 private int top;
            /// <summary>右 単位：px</summary>
                 private int right;
            /// <summary>底 単位：px</summary>
                 private int bottom;

            /// <summary>日中画像ファイル名</summary>
                 private string daytimeImage;
            /// <summary>夜間画像ファイル名</summary>
                 private string nighttimeImage;

            /// <summary>中心X座標</summary>
                 private int centerX;
            /// <summary>中心Y座標</summary>
                 private int centerY;

            /// <summary>基準位置X座標</summary>
                 private int originX;
            /// <summary>基準位置Y座標</summary>
                 private int originY;
            #endregion フィールド
        }

        /// <summary>
        /// パイロットランプ
        /// </summary>
        private class PilotLamp
        {
            /// <summary>
            /// Also empty, leaving subject and image names null and position and layer 0.
            /// </summary>
            public PilotLamp()
            {
            }

            #region フィールド
            /// <summary>主題</summary>
                 private string subject;

            /// <summary>表示位置X座標</summary>
                 private int locationX;
            /// <summary>表示位置Y座標</summary>
                 private int locationY;

            /// <summary>日中画像ファイル名</summary>
                 private string daytimeImage;

            /// <summary>夜間画像ファイル名</summary>
                 private string nighttimeImage;

            /// <summary>レイヤー</summary>
                 private int layer;
            #endregion フィールド
        }
    }
}
