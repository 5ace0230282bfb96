/*
 * Fills the camera catalogue in three begin, add and done stages: brands, then models keyed by
 * brand id, then protocols keyed by model id. It then checks selection by id. Selecting a brand
 * brings its first model and that model's first protocol, and an id that is not under the current
 * parent is refused with no change. The video source selector's height and accepted sources depend
 * on its connection type and protocol, and a sub-stream change is reported apart from the main
 * stream.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BriveVan;
using DialogInterface;
using Xunit;

namespace DialogInterface.Tests
{
    /// <summary>
    /// The camera catalogue (brand, model, protocol by id) and the video source part of the
    /// communication settings, as GeneralDlg and the wizard drive them.
    /// </summary>
    public class CatalogueTests
    {
        /// <summary>
        /// Brand 1 (network) has model 10; brand 2 (analog) has models 20 (protocol 100) and 21
        /// (protocols 101 and 102, which supports camera reset).
        /// </summary>
        private static ProtocolSelector FilledSelector()
        {
            // Each stage is opened with its Begin call and closed with its Done call before the
            // next stage starts.
            ProtocolSelector oSelector = new ProtocolSelector();
            oSelector.BeginAddBrand();
            oSelector.AddBrand(1, "Axis", true);
            oSelector.AddBrand(2, "Pelco", false);
            oSelector.DoneAddBrand(true);
            oSelector.BeginAddModel();
            oSelector.AddModel(1, 10, "Q60");
            oSelector.AddModel(2, 20, "Spectra");
            oSelector.AddModel(2, 21, "Esprit");
            oSelector.DoneAddModel();
            oSelector.BeginAddProtocol();
            oSelector.AddProtocol(10, 5, "Axis", false, true, false, false, false);
            oSelector.AddProtocol(20, 100, "Pelco D", true, true, false, false, false);
            oSelector.AddProtocol(21, 101, "Pelco P", false, true, false, false, false);
            // Of the five flags, only this protocol sets the fourth, and it is the one whose reset
            // support the tests read back.
            oSelector.AddProtocol(21, 102, "Pelco D", true, false, false, true, false);
            oSelector.DoneAddProtocol();
            return oSelector;
        }

        /// <summary>
        /// Reads the brand, model and protocol ids now selected and passes out the network camera
        /// and reset support flags.
        /// </summary>
        private static int[] Selection(ProtocolSelector oSelector, out bool bNetworkCam, out bool bSupportReset)
        {
            int nBrand = -1, nModel = -1, nProtocol = -1;
            bool bAbs = false, bRel = false, bUniAbs = false, bAsync = false;
            bNetworkCam = false;
            bSupportReset = false;
            oSelector.GetSelectionEx(ref nBrand, ref nModel, ref nProtocol, ref bNetworkCam, ref bAbs, ref bRel, ref bUniAbs, ref bSupportReset, ref bAsync);
            return new[] { nBrand, nModel, nProtocol };
        }

        [Fact]
        public void SelectingByIdCascadesDownAndRaisesSelectionChanged()
        {
            using (ProtocolSelector oSelector = FilledSelector())
            {
                int nChanged = 0;
                oSelector.SelectionChanged += (s, e) => nChanged++;
                bool bNetworkCam, bSupportReset;

                // Selecting brand 2 cascades to its first model, 20, and that model's protocol,
                // 100. Brand 2 was added as not a network brand.
                Assert.True(oSelector.SelectBrandById(2));
                Assert.Equal(new[] { 2, 20, 100 }, Selection(oSelector, out bNetworkCam, out bSupportReset));
                Assert.False(bNetworkCam);

                Assert.True(oSelector.SelectModelById(21));
                Assert.True(oSelector.SelectProtocolById(102));
                Assert.Equal(new[] { 2, 21, 102 }, Selection(oSelector, out bNetworkCam, out bSupportReset));
                Assert.True(bSupportReset);
                // One SelectionChanged is raised for each successful select: brand, model and
                // protocol.
                Assert.Equal(3, nChanged);
            }
        }

        [Fact]
        public void AnIdNotListedUnderTheSelectedParentIsRefused()
        {
            using (ProtocolSelector oSelector = FilledSelector())
            {
                oSelector.SelectBrandById(2);
                int nChanged = 0;
                oSelector.SelectionChanged += (s, e) => nChanged++;
                bool bNetworkCam, bSupportReset;

                // Model 10 belongs to brand 1, and protocol 101 belongs to model 21 rather than
                // the selected 20, so both are refused and the selection stays 2, 20, 100.
                Assert.False(oSelector.SelectModelById(10));
                Assert.False(oSelector.SelectProtocolById(101));
                Assert.Equal(new[] { 2, 20, 100 }, Selection(oSelector, out bNetworkCam, out bSupportReset));
                Assert.Equal(0, nChanged);
            }
        }

        /// <summary>
        /// Brand 5 is listed for fixed network cameras but not for PTZ network ones, and only the
        /// accepted select raises SelectionChanged.
        /// </summary>
        [Fact]
        public void BrandsAreListedOnlyForTheirCameraKind()
        {
            using (CamSettingsSelector oSelector = new CamSettingsSelector())
            {
                oSelector.BeginAddBrand();
                oSelector.AddBrand(5, "Axis", true, false, true);
                oSelector.DoneAddBrand(true);
                int nChanged = 0;
                oSelector.SelectionChanged += (s, e) => nChanged++;

                Assert.False(oSelector.SelectBrandByIdPtzNetwork(5));
                Assert.True(oSelector.SelectBrandByIdFixedNetwork(5));
                Assert.Equal(5, oSelector.GetBrandFixedNetwork());
                Assert.Equal(1, nChanged);
            }
        }

        [Fact]
        public void VideoSourceShowsWhatTheConnectionTypeOffers()
        {
            using (VideoSourceSelector oSelector = new VideoSourceSelector())
            {
                // The two stream profiles belong to protocol 23, the ONVIF id.
                oSelector.SetOnvifProtocolId(23);
                oSelector.SetRtspProtocolId(21);
                oSelector.AddStreamProfile(23, "#01");
                oSelector.AddStreamProfile(23, "#02");
                oSelector.AddLocalVideoSource("Card 1");

                oSelector.ConnectionType = ECamConnectionType.Network;
                oSelector.SetProtocolId(23);
                // With the ONVIF protocol chosen the panel takes room, and with RTSP its height
                // falls to 0. Switching to a local card gives it height again.
                Assert.True(oSelector.GetDynamicHeight() > 0);

                oSelector.SetProtocolId(21);
                Assert.Equal(0, oSelector.GetDynamicHeight());

                oSelector.ConnectionType = ECamConnectionType.LocalCard;
                Assert.True(oSelector.GetDynamicHeight() > 0);
                // One local source is listed, so index 0 is accepted and returns 1, while index 1
                // is refused and returns 0.
                Assert.Equal(1, oSelector.SetLocalVideoSource(0));
                Assert.Equal(0, oSelector.SetLocalVideoSource(1));
            }
        }

        /// <summary>
        /// Changing the sub stream raises VideoSourceChanged with 1 in nParam1 and the new index in
        /// nParam2; a main stream change raises it with 0 in nParam1.
        /// </summary>
        [Fact]
        public void SubStreamChangeIsReportedApartFromTheMainStream()
        {
            using (Form oForm = new Form())
            {
                VideoSourceSelector oSelector = new VideoSourceSelector();
                oForm.Controls.Add(oSelector);
                oSelector.SetOnvifProtocolId(23);
                oSelector.AddStreamProfile(23, "#01");
                oSelector.SetProtocolId(23);
                oForm.Show();
                Application.DoEvents();
                long nWhich = -1, nIndex = -1;
                oSelector.VideoSourceChanged += (s, e) => { nWhich = e.nParam1; nIndex = e.nParam2; };

                // The network camera part, not the one inside the video server part.
                Control oNetCam = oSelector.Controls["videoSourceSelectorNetwork1"];
                // End moves the sub-stream combo to its last entry, which must be index 1.
                KeyDown(DialogInput.Find<Control>(oNetCam, "comboSubStreamProfile"), Keys.End);
                Assert.Equal(new long[] { 1, 1 }, new[] { nWhich, nIndex });
                Assert.Equal(1, oSelector.GetNetCamSubStreamProfile());

                KeyDown(DialogInput.Find<Control>(oNetCam, "comboStreamProfile"), Keys.End);
                Assert.Equal(0, nWhich);
                Assert.Equal(1, oSelector.GetNetCamStreamProfile());
            }
        }

        /// <summary>
        /// Calls the protected Control.OnKeyDown through reflection, so the key reaches the
        /// control's own handler without a real keyboard message.
        /// </summary>
        private static void KeyDown(Control oControl, Keys nKey)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { new KeyEventArgs(nKey) });
        }
    }
}
