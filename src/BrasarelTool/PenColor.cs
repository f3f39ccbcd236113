/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace BrasarelTool {
    public class PenColor {
        public PenColor() {
        }
    }
}
