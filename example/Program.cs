// Does the CDM host's part for GyrometerTest: configures it from Name=Value arguments, runs its
// attempts and retries, and prints the result.
using CDM;
using System;
using System.Windows.Forms;
using System.Windows.Threading;

namespace RunGyrometerTest
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            GyrometerTest.GyrometerTest test = new GyrometerTest.GyrometerTest();
            // How many more attempts after a failed one; the host's own setting, not the test's.
            uint retries = 1;
            foreach (string pair in args)
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                try
                {
                    if (nameValue[0] == "Retries")
                        retries = uint.Parse(nameValue[1]);
                    else
                        test.setArgument(nameValue[0], nameValue.Length > 1 ? nameValue[1] : "");
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
                {
                    Console.WriteLine(e.Message);
                    return 2;
                }
            }

            // The form polls the gyrometer with a DispatcherTimer. Under Mono its ticks wait for the
            // WPF Dispatcher, which a Windows Forms loop never runs, so this timer serves it.
            Timer dispatcherServer = new Timer();
            dispatcherServer.Interval = 10;
            dispatcherServer.Tick += delegate
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
            };
            dispatcherServer.Start();

            test.onTestStarted();
            for (uint attempt = 1; ; attempt++)
            {
                try
                {
                    test.run();
                    test.onTestPassed();
                    Console.WriteLine("PASSED");
                    return 0;
                }
                catch (CDMException e)
                {
                    Console.WriteLine("FAILED " + e.Code + ": " + e.Message);
                    if (attempt > retries)
                    {
                        test.onTestFailed(e);
                        return 1;
                    }
                    test.onRetry(attempt);
                }
            }
        }
    }
}
