/*
 * Console entry point whose Main does nothing.
 */
namespace WCFManager
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
