using System.Globalization;
using System.Threading;
using Common;
using Common.Resource;
using Xunit;

namespace BTS.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// What 006 Program.Main and MainFrame read at start: the tray icon and image, the message
        /// box text, and the status-bar count that MainFrame formats with string.Format.
        /// </summary>
        [Fact]
        public void ClientStartupReadsTextAndImagesFromTheResources()
        {
            ProgramImage.Icon = Resource.bramedor_icon;
            ProgramImage.Image = Resource.bramedor_image;
            Assert.Equal(16, ProgramImage.Icon.Width);
            Assert.Equal(276, ProgramImage.Image.Height);

            Assert.Equal("The BTS calibration software has been opened and the BTS client must not be started",
                Resource.TheBTSCalibrationSoftwareHasBeenOpenedAndTheBTSClientMustNotBeStarted);
            Assert.Equal("Tip msg", Resource.tipMsg);
            Assert.Equal("Select chl count 3", string.Format(Common.Resource.Resource1.selectChlCount, 3));
        }

        /// <summary>
        /// The accessors leave Culture unset and so read the thread's UI culture, which the worker
        /// threads set through BTS.RefreshLanguage; every language falls back to the neutral text.
        /// </summary>
        [Fact]
        public void RefreshLanguageChangesTheCultureTheAccessorsRead()
        {
            string culture = null, text = null;
            var thread = new Thread(() =>
            {
                Common.BTS.RefreshLanguage(SysConfigParam.Language_Tpye.Korean);
                culture = (Resource2.Culture ?? CultureInfo.CurrentUICulture).Name;
                text = string.Format(ResourceN.barcodeDiff, 1, "1-1-1", Resource.batteryBarcode, "A");
            });
            thread.Start();
            thread.Join();

            Assert.Equal("ko", culture);
            Assert.Equal("Barcode diff 1 1-1-1 Battery barcode A", text);
        }
    }
}
