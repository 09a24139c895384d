/*
 * Runs GyrometerTest and frmVisionGyrometer in this process against a temporary reading file.
 * xUnit builds a new instance for each test, so each test starts with its own file holding "0 0
 * 0". Modal prompts are closed by a Windows Forms timer in WindowsShownBy, which lets run and
 * onRetry return. The form's rules are checked by writing a reading and then calling
 * DisplayCurrentReading directly.
 */
using CDM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;
using Xunit;

namespace GyrometerTest.Tests
{
    /// <summary>
    /// The windows in this process. Nothing here serves the WPF Dispatcher, so no window reads the
    /// gyrometer by itself; the rules are driven through DisplayCurrentReading.
    /// </summary>
    public class WindowTests : IDisposable
    {
        private readonly string readingFile = Path.GetTempFileName();

        public WindowTests()
        {
            File.WriteAllText(readingFile, "0 0 0");
            // Gyrometer.GetDefault reads this variable on every call, so a test can unset it
            // before calling run.
            Environment.SetEnvironmentVariable("GYROMETER_READING", readingFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GYROMETER_READING", null);
            File.Delete(readingFile);
        }

        /// <summary>
        /// Runs action while a timer on this thread closes each window it shows, and gives for
        /// each window its title and the texts and picture locations of its controls.
        /// </summary>
        private static List<string> WindowsShownBy(Action action)
        {
            List<string> windows = new List<string>();
            using (Timer closer = new Timer())
            {
                closer.Interval = 200;
                // Ticks come only while something on this thread pumps messages, as ShowDialog
                // does, so each prompt stays open for about 200 ms.
                closer.Tick += delegate
                {
                    // ToList takes a snapshot of the open forms, so closing one does not change
                    // the collection being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // A prompt's controls come in AddRange order (picture, message, button),
                        // giving "title: picture location | message | button text".
                        windows.Add(form.Text + ": " + string.Join(" | ", form.Controls.Cast<Control>().Select(c => (c as PictureBox)?.ImageLocation ?? c.Text)));
                        form.Close();
                    }
                };
                closer.Start();
                action();
            }
            return windows;
        }

        [Fact]
        public void NoGyrometerFailsBeforeAnyWindowShows()
        {
            Environment.SetEnvironmentVariable("GYROMETER_READING", null);
            CDMException failure = null;

            // The exception is captured inside the lambda because WindowsShownBy returns only the
            // windows.
            List<string> windows = WindowsShownBy(() => failure = Assert.Throws<CDMException>(() => new GyrometerTest().run()));

            Assert.Equal(995232u, failure.Code);
            Assert.Empty(windows);
        }

        [Fact]
        public void WindowShowsThePromptTextAndPicture()
        {
            // The reading stays at "0 0 0", so no direction passes, and exactly one prompt is
            // expected before run throws.
            List<string> windows = WindowsShownBy(() => Assert.Throws<CDMException>(() => new GyrometerTest().run()));

            Assert.Single(windows);
            Assert.Contains("| Turn the device fast enough both ways on each axis", windows[0]);
            Assert.Contains("prompt.png |", windows[0]);
        }

        [Fact]
        public void RetryShowsTheRetryPromptWithThePromptPicture()
        {
            GyrometerTest test = new GyrometerTest();
            List<string> windows = WindowsShownBy(() =>
            {
                Assert.Throws<CDMException>(() => test.run());
                // onRetry after a failed run is expected to show a second window, which is
                // windows[1].
                test.onRetry(1);
            });

            Assert.Equal(2, windows.Count);
            Assert.StartsWith("Gyrometer Test: ", windows[1]);
            Assert.Contains("Some directions did not pass in time.", windows[1]);
            Assert.Contains("prompt.png", windows[1]);
        }

        [Fact]
        public void TimedOutWindowReadsNoMore()
        {
            GyrometerTest test = new GyrometerTest();
            // A TimeOut of 0 makes run fail at once, leaving the window behind.
            test.setArgument("TimeOut", "0");
            Assert.Throws<CDMException>(() => test.run());

            // Serves the Dispatcher, as a host does between attempts, while the device moves past
            // every threshold.
            foreach (string reading in new[] { "-80 -80 -80", "80 80 80" })
            {
                File.WriteAllText(readingFile, reading);
                DispatcherFrame frame = new DispatcherFrame();
                // Each reading stays in place for 300 ms while the frame runs, giving any
                // DispatcherTimer on this thread a chance to tick.
                DispatcherTimer served = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
                served.Tick += delegate { served.Stop(); frame.Continue = false; };
                served.Start();
                Dispatcher.PushFrame(frame);
            }

            // TestPassed is static, so any late reading in the form would show up here.
            Assert.False(GyrometerTest.TestPassed);
        }

        [Fact]
        public void ThresholdsOutsideOneTo300AreRefused()
        {
            GyrometerTest test = new GyrometerTest();
            foreach (string argument in new[] { "XThreshold", "YThreshold", "ZThreshold" })
            {
                // 0 and 301 lie just outside the declared range, and 300 is accepted: setArgument
                // refuses only values below Min or above Max.
                Assert.Contains(argument + " must be from 1 to 300", Assert.Throws<ArgumentException>(() => test.setArgument(argument, "0")).Message);
                Assert.Throws<ArgumentException>(() => test.setArgument(argument, "301"));
                test.setArgument(argument, "300");
            }
        }

        private ProgressBar Bar(Form form, string name)
        {
            return (ProgressBar)form.Controls[name];
        }

        private void Read(frmVisionGyrometer form, string reading)
        {
            File.WriteAllText(readingFile, reading);
            // Calling the tick handler with null sender and arguments performs one poll
            // synchronously.
            form.DisplayCurrentReading(null, null);
        }

        [Fact]
        public void DirectionsPassStrictlyPastTheThresholdAndStayPassed()
        {
            // With thresholds of 70, a reading of exactly 70 shows 70 on the bar without passing,
            // while 71 fills the bar to 140.
            using (frmVisionGyrometer form = new frmVisionGyrometer(70, 70, 70))
            {
                Read(form, "70 -70 0");
                Assert.Equal(70, Bar(form, "prgXmax").Value);
                Assert.Equal(70, Bar(form, "prgYmin").Value);

                Read(form, "-71 71 0");
                Assert.Equal(140, Bar(form, "prgXmin").Value);
                Assert.Equal(140, Bar(form, "prgYmax").Value);

                // A passed direction's bar stays full when the reading turns.
                Read(form, "30 0 0");
                Assert.Equal(140, Bar(form, "prgXmin").Value);
                Assert.Equal(30, Bar(form, "prgXmax").Value);
                Assert.Equal("30", form.Controls["lblXread"].Text);

                // An axis passed both ways shows PASSED and stops updating.
                Read(form, "71 0 0");
                Read(form, "5 0 0");
                Assert.Equal("PASSED", form.Controls["lblXread"].Text);
                Assert.Equal(140, Bar(form, "prgXmax").Value);
                Assert.Equal("0", form.Controls["lblYread"].Text);
            }
        }

        [Fact]
        public void ReadingPastTheBarFillsIt()
        {
            using (frmVisionGyrometer form = new frmVisionGyrometer(70, 70, 70))
            {
                // The bar stops at 140, and the label still shows the raw reading.
                Read(form, "0 0 -500");
                Assert.Equal(140, Bar(form, "prgZmin").Value);
                Assert.Equal("-500", form.Controls["lblZread"].Text);
            }
        }
    }
}
