/*
 * Answers the ASCOM version check used at startup; TestASCOM always returns true.
 */
namespace AOControl
{
    public static class TestDLLS
    {
        public static bool TestASCOM()
        {
            return true;
        }
    }
}
