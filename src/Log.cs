/*
 * Offers one static method that takes a message. Its body is empty, so calls have no effect.
 */
namespace VeltaLor
{
    public static class Log
    {        
        public static void Write(string msg)
        {
        }
    }
}
