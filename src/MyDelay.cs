/*
 * Waits the given number of milliseconds by polling the clock while pumping Windows messages, so
 * the UI keeps responding during the wait.
 */
using System;
using System.Windows.Forms;

namespace PriteFen
{
    public static class MyDelay
    {
        public static void Delay(int Millisecond)
        {
            var t = DateTime.Now;
            //在这里调用DoEvents()，保证信息处理能力
            while (t.AddMilliseconds(Millisecond) > DateTime.Now)
            {
                Application.DoEvents();
            }
        }
    }
}
