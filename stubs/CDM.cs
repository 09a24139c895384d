// Stand-in for the CDM diagnostics host framework's API (namespace CDM), which loads and runs the
// test. It holds only the members the test calls, and what a host needs to configure it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace CDM
{
    public abstract class Diag
    {
        private class Argument
        {
            public Type Type;
            public object Value;
            public IComparable Min;
            public IComparable Max;
        }

        private readonly Dictionary<string, Argument> arguments = new Dictionary<string, Argument>();

        // The host lists a test by its name and description; nothing here shows them.
        protected Diag(string name, string description) { }

        protected void declareArgument<T>(string name, T defaultValue, string description)
        {
            arguments[name] = new Argument { Type = typeof(T), Value = defaultValue };
        }

        protected void declareArgument<T>(string name, T defaultValue, string description, ComparableConstraint<T> constraint) where T : IComparable
        {
            declareArgument(name, defaultValue, description);
            arguments[name].Min = constraint.Min;
            arguments[name].Max = constraint.Max;
        }

        protected T getArgument<T>(string name)
        {
            return (T)arguments[name].Value;
        }

        /// <summary>
        /// Configures an argument from its text, as the host's configuration file holds it.
        /// </summary>
        public void setArgument(string name, string text)
        {
            Argument argument;
            if (!arguments.TryGetValue(name, out argument))
                throw (new ArgumentException(name + " is not an argument of this test"));

            object value;
            try
            {
                value = Convert.ChangeType(text, argument.Type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                throw (new ArgumentException(name + " cannot be " + text + ": " + e.Message));
            }

            IComparable comparable = (IComparable)value;
            if (argument.Min != null && (comparable.CompareTo(argument.Min) < 0 || comparable.CompareTo(argument.Max) > 0))
                throw (new ArgumentException(name + " must be from " + argument.Min + " to " + argument.Max + ", not " + text));

            argument.Value = value;
        }

        public abstract DataCollection.AttemptInfo run();
        public virtual void onTestAborted() { }
        public virtual void onTestStarted() { }
        public virtual void onRetry(uint retry_num) { }
        public virtual void onTestFailed(CDMException failure) { }
        public virtual void onTestPassed() { }
    }

    public class ComparableConstraint<T> where T : IComparable
    {
        public readonly T Min;
        public readonly T Max;

        public ComparableConstraint(T min, T max)
        {
            Min = min;
            Max = max;
        }
    }

    public static class DataCollection
    {
        public class AttemptInfo { }

        public static readonly AttemptInfo BasicPassedAttempt = new AttemptInfo();
    }

    public class CDMException : Exception
    {
        public readonly uint Code;

        public CDMException(uint code, string message) : base(message)
        {
            Code = code;
        }
    }

    public static class CDMOut
    {
        public const string MultimediaLocale = "all multimedia";

        private static readonly string folder = AppDomain.CurrentDomain.BaseDirectory;

        // resources.txt beside the program: one entry a line, "id|locale|text"; an empty locale is
        // the plain text, and an entry under the multimedia locale names a file in this folder.
        private static readonly Dictionary<string, string> resources = LoadResources();

        private static Dictionary<string, string> LoadResources()
        {
            Dictionary<string, string> entries = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(folder, "resources.txt")))
            {
                string[] parts = line.Split(new[] { '|' }, 3);
                if (parts.Length == 3 && !line.StartsWith("#"))
                    entries[parts[0] + "|" + parts[1]] = parts[2];
            }
            return entries;
        }

        /// <summary>
        /// The resource for id under the locale ("" for text), else defaultValue. There is one
        /// language here, so language is not looked at.
        /// </summary>
        public static T getResourceString<T>(uint id, string defaultValue, string language, string locale)
        {
            string text;
            if (!resources.TryGetValue(id + "|" + locale, out text))
                text = defaultValue;
            else if (locale == MultimediaLocale)
                text = Path.Combine(folder, text);

            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public static void UpdatePercentage(int percent)
        {
            Console.WriteLine("Progress: " + percent + "%");
        }
    }

    public static class PopWindow
    {
        public static void SetForegroundWindow(IntPtr handle)
        {
            Control.FromHandle(handle)?.BringToFront();
        }

        /// <summary>
        /// Shows a modal prompt with the message, the picture and one button that closes it.
        /// </summary>
        public static void CreateOkPromptWithPicture(string title, uint messageId, string defaultMessage, string buttonText, uint pictureId, string defaultPicture)
        {
            using (Form prompt = new Form())
            {
                Label message = new Label();
                message.Text = CDMOut.getResourceString<string>(messageId, defaultMessage, "", "");
                message.Font = new Font("Microsoft Sans Serif", 14.25F);
                message.Dock = DockStyle.Top;
                message.Height = 80;

                PictureBox picture = new PictureBox();
                picture.ImageLocation = CDMOut.getResourceString<string>(pictureId, defaultPicture, "", CDMOut.MultimediaLocale);
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Dock = DockStyle.Fill;

                Button ok = new Button();
                ok.Text = buttonText;
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                ok.Height = 40;

                prompt.Text = title;
                prompt.ClientSize = new Size(549, 420);
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.Controls.AddRange(new Control[] { picture, message, ok });
                prompt.AcceptButton = ok;
                prompt.ShowDialog();
            }
        }
    }
}
