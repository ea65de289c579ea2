using System;
using System.Threading;

namespace EvdaNex.Utilities.Threading;

public static class StaThreadRunner
{
    /// <summary>Runs <paramref name="action"/> on a new single-threaded-apartment thread (as WinForms and WPF windows need) and waits for it.</summary>
    public static void Run(Action action)
    {
        var thread = new Thread(() => action());
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
    }
}
