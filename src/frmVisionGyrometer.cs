/*
 * Shows live gyrometer readings and counts a pass once the device has spun faster than a threshold
 * in both directions on each of the X, Y and Z axes. A 50 ms DispatcherTimer polls the sensor.
 * Each tick rounds the three readings, moves the pair of bars for any axis not yet passed, then
 * runs GyroCheck. GyroCheck marks directions in gyroPassed and closes the form once all six have
 * passed. A separate one-second timer counts down the copied TimeLeft and closes the form when the
 * countdown runs out, which ends the ShowDialog call in GyrometerTest.
 */
using CDM;
using System;
using System.Windows.Forms;
using Windows.Devices.Sensors;
using System.Drawing;
using System.Windows.Threading;

namespace GyrometerTest
{
    public partial class frmVisionGyrometer : Form
    {
        private Gyrometer _gyrometer;
        private uint _desiredReportInterval;
        DispatcherTimer _dispatcherTimer;

        int xThreshold;
        int yThreshold;
        int zThreshold;

        int xReading;
        int yReading;
        int zReading;

        bool xPassed;
        bool yPassed;
        bool zPassed;
        /// <summary>
        /// Indices 0/1 are X negative/positive, 2/3 are Y and 4/5 are Z. Entries are only ever set
        /// to true, so a direction stays passed once it has been reached.
        /// </summary>
        bool[] gyroPassed = new bool[6];
        int _timeLeft;

        public frmVisionGyrometer(int _xThresh, int _yThresh, int _zThresh)
        {
            InitializeComponent();

            lblXread.BackColor = Color.Transparent;
            lblYread.BackColor = Color.Transparent;
            lblZread.BackColor = Color.Transparent;

            // GetDefault returns null when the device has no gyrometer; the exception thrown below
            // escapes the constructor before any timer starts.
            _gyrometer = Gyrometer.GetDefault();

            if (_gyrometer == null)
            {
                throw (new CDMException(995232u, "Gyrometer not found on this device"));
            }

            xThreshold = _xThresh;
            yThreshold = _yThresh;
            zThreshold = _zThresh;

            lblXthresh.Text = xThreshold.ToString();
            lblYthresh.Text = yThreshold.ToString();
            lblZthresh.Text = zThreshold.ToString();

            _desiredReportInterval = 50;

            _dispatcherTimer = new DispatcherTimer();
            _dispatcherTimer.Tick += new EventHandler(DisplayCurrentReading);
            // The same 50 ms value drives both this polling interval and the sensor ReportInterval
            // set in GyroTestStart.
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)_desiredReportInterval);
            // Reading stops with the form, however it closes.
            FormClosed += delegate { _dispatcherTimer.Stop(); };

            // With the maximum at twice the threshold, a threshold of 70 gives a 140 bar, so a
            // reading of 70 fills half of it; GyroCheck fills it fully once the reading goes past
            // the threshold.
            prgXmin.Maximum = prgXmax.Maximum = _xThresh * 2;
            prgYmin.Maximum = prgYmax.Maximum = _yThresh * 2;
            prgZmin.Maximum = prgZmax.Maximum = _zThresh * 2;

            // timer1 ticks every 1000 ms. With TimeOut 15, the first 15 ticks count down to 0 and
            // the 16th closes the form, so the test lasts about 16 seconds.
            _timeLeft = GyrometerTest.TimeLeft;
            timer1.Start();

            GyroTestStart();
        }

        public void GyroTestStart()
        {
            _gyrometer.ReportInterval = _desiredReportInterval;
            _dispatcherTimer.Start();
        }

        public void DisplayCurrentReading(object sender, object args)
        {
            // A null reading skips the whole tick, including GyroCheck.
            GyrometerReading reading = _gyrometer.GetCurrentReading();

            if (reading != null)
            {
                // Angular velocity is in degrees per second and is rounded to whole numbers, so
                // -90.6 becomes -91.
                xReading = Convert.ToInt32(Math.Round(reading.AngularVelocityX, 0));
                yReading = Convert.ToInt32(Math.Round(reading.AngularVelocityY, 0));
                zReading = Convert.ToInt32(Math.Round(reading.AngularVelocityZ, 0));

                // Skipping a passed axis keeps its "PASSED" label and full green bars from being
                // overwritten by later readings.
                if (!xPassed)
                {
                    ProgressUpdate(xReading, xThreshold, "x", prgXmin, prgXmax, 0, 1);
                    lblXread.Text = xReading.ToString();
                }

                if (!yPassed)
                {
                    ProgressUpdate(yReading, yThreshold, "y", prgYmin, prgYmax, 2, 3);
                    lblYread.Text = yReading.ToString();
                }

                if (!zPassed)
                {
                    ProgressUpdate(zReading, zThreshold, "z", prgZmin, prgZmax, 4, 5);
                    lblZread.Text = zReading.ToString();
                }

                GyroCheck();
            }
        }

        private bool AllGyroPassed()
        {
            foreach (bool passed in gyroPassed)
            {
                if (!passed)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// minPassedIndex and maxPassedIndex index gyroPassed for the negative and positive direction
        /// of this axis. A direction that has already passed keeps its bar untouched.
        /// </summary>
        private void ProgressUpdate(int _reading, int _threshold, string axis, ProgressBar prgCurrentMin, ProgressBar prgCurrentMax, int minPassedIndex, int maxPassedIndex)
        {
            // Zero also takes this branch: it negates to 0 and empties the bars that have not
            // passed. For example, -90 with threshold 70 sets the min bar to 90 of 140 and resets
            // the max bar to 0.
            if (_reading < 1)
            {
                if (!gyroPassed[minPassedIndex])
                {
                    _reading *= -1;

                    if (!gyroPassed[maxPassedIndex])
                        prgCurrentMax.Value = 0;

                    if (_reading > prgCurrentMin.Maximum)
                        prgCurrentMin.Value = prgCurrentMin.Maximum;
                    else
                        prgCurrentMin.Value = _reading;
                }
            }
            else if (_reading > 0)
            {
                if (!gyroPassed[maxPassedIndex])
                {
                    if (!gyroPassed[minPassedIndex])
                        prgCurrentMin.Value = 0;

                    // Clamping keeps Value within Maximum, which ProgressBar would otherwise
                    // reject; a reading of 200 on a 140 bar shows as 140.
                    if (_reading > prgCurrentMax.Maximum)
                        prgCurrentMax.Value = prgCurrentMax.Maximum;
                    else
                        prgCurrentMax.Value = _reading;
                }
            }

            // Update forces an immediate repaint of both bars.
            prgCurrentMin.Update();
            prgCurrentMax.Update();
        }

        private void GyroCheck()
        {
            // The comparisons are strict, so a reading of exactly -70 or 70 against threshold 70
            // does not pass.
            if (xReading < (xThreshold * -1))
            {
                prgXmin.Value = prgXmin.Maximum;
                prgXmin.ForeColor = Color.Green;
                gyroPassed[0] = true;
            }

            if (xReading > xThreshold)
            {
                prgXmax.Value = prgXmax.Maximum;
                prgXmax.ForeColor = Color.Green;
                gyroPassed[1] = true;
            }

            if (yReading < (yThreshold * -1))
            {
                prgYmin.Value = prgYmin.Maximum;
                prgYmin.ForeColor = Color.Green;
                gyroPassed[2] = true;
            }

            if (yReading > yThreshold)
            {
                prgYmax.Value = prgYmax.Maximum;
                prgYmax.ForeColor = Color.Green;
                gyroPassed[3] = true;
            }

            if (zReading < (zThreshold * -1))
            {
                prgZmin.Value = prgZmin.Maximum;
                prgZmin.ForeColor = Color.Green;
                gyroPassed[4] = true;
            }

            if (zReading > zThreshold)
            {
                prgZmax.Value = prgZmax.Maximum;
                prgZmax.ForeColor = Color.Green;
                gyroPassed[5] = true;
            }

            // An axis counts as passed only after both of its directions have passed, possibly on
            // different ticks.
            if (gyroPassed[0] && gyroPassed[1])
            {
                xPassed = true;
                PrgSetToPassState(prgXmin, prgXmax, lblXread);
            }

            if (gyroPassed[2] && gyroPassed[3])
            {
                yPassed = true;
                PrgSetToPassState(prgYmin, prgYmax, lblYread);
            }

            if (gyroPassed[4] && gyroPassed[5])
            {
                zPassed = true;
                PrgSetToPassState(prgZmin, prgZmax, lblZread);
            }

            // Close ends ShowDialog in GyrometerTest, and the FormClosed handler stops the polling
            // timer.
            if (AllGyroPassed())
            {
                GyrometerTest.TestPassed = true;
                this.Close();
            }
        }

        private void PrgSetToPassState(ProgressBar prgMin, ProgressBar prgMax, Label lblReading)
        {
            prgMin.Value = prgMin.Maximum;
            prgMin.ForeColor = Color.Green;
            prgMax.Value = prgMax.Maximum;
            prgMax.ForeColor = Color.Green;
            lblReading.Text = "PASSED";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_timeLeft > 0)
            {
                _timeLeft--;
            }
            else
            {
                timer1.Stop();
                this.Close();
            }
        }
    }
}
