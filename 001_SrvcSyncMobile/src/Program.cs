/*
 * Entry point that hands the whole process lifetime to the Topshelf host setup.
 */
namespace SrvcSyncMobile
{
    class Program
    {
        static void Main(string[] args)
        {
            ConfigureService2.Configure();
        }
    }
}
