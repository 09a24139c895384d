// Stand-in for the Windows gyrometer device API (namespace Windows.Devices.Sensors); there is no
// gyrometer here. The device is the file that the environment variable GYROMETER_READING names:
// it holds the angular velocity on X, Y and Z in degrees per second, such as "80 -12.5 0", and
// whoever rewrites it moves the device.
using System;
using System.Globalization;
using System.IO;

namespace Windows.Devices.Sensors
{
    public class Gyrometer
    {
        private readonly string readingFile;

        private Gyrometer(string readingFile)
        {
            this.readingFile = readingFile;
        }

        /// <summary>
        /// Null when GYROMETER_READING is not set: this machine has no gyrometer.
        /// </summary>
        public static Gyrometer GetDefault()
        {
            string readingFile = Environment.GetEnvironmentVariable("GYROMETER_READING");
            return string.IsNullOrEmpty(readingFile) ? null : new Gyrometer(readingFile);
        }

        public uint ReportInterval { get; set; }

        /// <summary>
        /// The file's reading now, or null when the file is missing or holds no three numbers.
        /// </summary>
        public GyrometerReading GetCurrentReading()
        {
            string[] numbers;
            try
            {
                numbers = File.ReadAllText(readingFile).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            }
            catch (IOException)
            {
                return null;
            }

            if (numbers.Length != 3)
                return null;
            double[] velocity = new double[3];
            for (int i = 0; i < 3; i++)
            {
                if (!double.TryParse(numbers[i], NumberStyles.Float, CultureInfo.InvariantCulture, out velocity[i]))
                    return null;
            }

            return new GyrometerReading(velocity[0], velocity[1], velocity[2]);
        }
    }

    public class GyrometerReading
    {
        public double AngularVelocityX { get; }
        public double AngularVelocityY { get; }
        public double AngularVelocityZ { get; }

        public GyrometerReading(double x, double y, double z)
        {
            AngularVelocityX = x;
            AngularVelocityY = y;
            AngularVelocityZ = z;
        }
    }
}
