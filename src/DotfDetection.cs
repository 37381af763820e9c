/*
 * Two static methods with empty bodies; calling either does nothing.
 */
namespace modelhandler
{
    public class DotfDetection {
        public static void modelhandler_Detect() {
        }

        public static void handle(bool isTampered) {
        }
    }
}
