// Stand-in for Update.exe, the maker's updater, which is not here. It updates nothing: it says
// what it is, notes the start in Update.log in the working folder, and exits.
using System;
using System.IO;

namespace Update
{
    static class Program
    {
        static void Main()
        {
            string thong_bao = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Update.exe (stand-in): the maker's updater is not here; nothing was updated.";
            Console.WriteLine(thong_bao);
            File.AppendAllText("Update.log", thong_bao + Environment.NewLine);
        }
    }
}
