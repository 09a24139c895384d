/*
 * Runs an interactive gyrometer check as a CDM diagnostic by showing a modal form and turning its
 * outcome into a pass or a thrown failure. The constructor declares the configurable arguments.
 * run reads them into fields and statics, then calls CreateForm, which blocks in ShowDialog until
 * the form closes. The form reads the static TimeLeft when it is built and sets the static
 * TestPassed when every direction passes. run checks TestPassed only after the dialog returns, so
 * the two classes share state through these statics and depend on this call order.
 */
using CDM;

namespace GyrometerTest
{
    public class GyrometerTest : Diag
    {
        /// <summary>
        /// Static and shared with the form: frmVisionGyrometer sets it to true once all six
        /// directions pass, and run reads it after the dialog closes.
        /// </summary>
        public static bool TestPassed = false;
        //The x threshold
        int xThreshold;
        //The y threshold
        int yThreshold;
        //The z threshold
        int zThreshold;
        //The timeout of the test
        public static int TimeLeft;
        //The message in the Retry prompt
        private static uint RetryPrompt;
        //The message in the Regular prompt
        private static uint Prompt;
        //The location of images to display in the test
        private static string imageLocale = "all multimedia";


        public GyrometerTest()
            : base("GyrometerTest", "Tests the gyrometer on the device.\nTilt and rotate the tablet in each direction at a certain speed to pass the test.\n")
        {
            // The constraint keeps each threshold within 1..300; the form uses twice this value as
            // its bar maximum, so the default 70 gives bars that run to 140.
            declareArgument<int>("XThreshold", 70, "The momentum (positive and negative) that the device must exceed along the X axis in order to pass the test.\n(From a horizontal position, tilt the tablet up and down)", new ComparableConstraint<int>(1, 300));
            declareArgument<int>("YThreshold", 70, "The momentum (positive and negative) that the device must exceed along the Y axis in order to pass the test.\n(From a horizontal position, tilt the tablet left and right)", new ComparableConstraint<int>(1, 300));
            declareArgument<int>("ZThreshold", 70, "The momentum (positive and negative) that the device must exceed along the Z axis in order to pass the test.\n(From a horizontal position, rotate the tablet left and right like a steering wheel)", new ComparableConstraint<int>(1, 300));
            declareArgument<int>("TimeOut", 15, "The amount of time, in seconds, before the test ends.");
            declareArgument<uint>("Prompt", 30u, "The message ID the first prompt will display");
            declareArgument<uint>("RetryPrompt", 31u, "The retry prompt message ID that will pop-up if there are any retries");
        }

        public void CreateForm(int _xThresh, int _yThresh, int _zThresh)
        {
            frmVisionGyrometer GyrometerForm = new frmVisionGyrometer(_xThresh, _yThresh, _zThresh);
            //This creates a form using the test executable so it will be able to pull image locales
            //via the CDMOut.getResourceString function
            PopWindow.SetForegroundWindow(GyrometerForm.Handle);
            GyrometerForm.lblGyroPrompt.Text = CDMOut.getResourceString<string>(Prompt, "Tilt the tablet along the X and axis in both directions. Rotate the device like a steering wheel in both directions for the Z Axis.", "", "");
            GyrometerForm.picImagePrompt.ImageLocation = CDMOut.getResourceString<string>(Prompt, "", "", imageLocale);
            // ShowDialog returns only once the form closes: after all directions pass, after the
            // countdown runs out, or when the user closes the window.
            GyrometerForm.ShowDialog();
            // If no gyrometer is present, the form constructor throws, so this line and ShowDialog
            // are never reached and the CDMException leaves run.
            GyrometerForm.Dispose();
        }

        public override DataCollection.AttemptInfo run()
        {
            //here are the variables we get from the configuration file.
            xThreshold = getArgument<int>("XThreshold");
            yThreshold = getArgument<int>("YThreshold");
            zThreshold = getArgument<int>("ZThreshold");
            // TimeLeft must be assigned before CreateForm, because the form constructor copies it
            // into its own countdown.
            TimeLeft = getArgument<int>("TimeOut");
            RetryPrompt = getArgument<uint>("RetryPrompt");
            Prompt = getArgument<uint>("Prompt");


            CreateForm(xThreshold, yThreshold, zThreshold);

            // Reported only after the dialog has closed, whichever way it closed.
            CDMOut.UpdatePercentage(95);

            if (TestPassed)
            {
                return DataCollection.BasicPassedAttempt;
            }
            else
            {
                // Any close without TestPassed ends up here, including the user closing the
                // window; the message reports the configured TimeOut value.
                throw (new CDMException(995231u, "Test failed because the form was closed due to the test taking longer than " + TimeLeft + " seconds"));
            }
        }

        public override void onTestAborted() { }
        public override void onTestStarted() { }

        public override void onRetry(uint retry_num)
        {
            // Uses the static prompt IDs last assigned in run, so it shows the values read by the
            // preceding attempt.
            PopWindow.CreateOkPromptWithPicture("Gyrometer Test", RetryPrompt, "RETRY: Make sure to finish the testin the allotted amount of time",
            "OK", Prompt, "");
        }

        public override void onTestFailed(CDMException failure) { }
        public override void onTestPassed() { }
    }
}
