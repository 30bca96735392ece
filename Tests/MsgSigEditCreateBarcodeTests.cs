/*
 * Checks two helpers. MenuStripIsCancel cancels for a non-editable menu, an empty menu or a sender
 * that is not a ContextMenuStrip. CreateBarcode.CheckInput accepts rows 1 to 8 and rejects a start
 * of 9 against an end of 8.
 */
using System.Windows.Forms;
using Steps;
using Xunit;

namespace Tests
{
    public class MsgSigEditCreateBarcodeTests
    {
        [Fact]
        public void MenuStripIsCancel_OpensOnlyWhenEditable()
        {
            using (var cms = new ContextMenuStrip())
            {
                cms.Items.Add("Add");
                Assert.False(MsgSigEdit.MenuStripIsCancel(cms, true));
                Assert.True(MsgSigEdit.MenuStripIsCancel(cms, false));
            }
        }

        [Fact]
        public void MenuStripIsCancel_EmptyMenuOrOtherSender_Cancels()
        {
            using (var cms = new ContextMenuStrip())
            {
                Assert.True(MsgSigEdit.MenuStripIsCancel(cms, true));
            }
            // A plain object as the sender is cancelled even when editing is allowed.
            Assert.True(MsgSigEdit.MenuStripIsCancel(new object(), true));
        }

        [Fact]
        public void CreateBarcode_CheckInput_RowRange()
        {
            using (var wnd = new CreateBarcode())
            {
                wnd.StartBarcode = "ABC0007";
                wnd.StartIndex = 1;
                wnd.EndIndex = 8;
                Assert.True(wnd.CheckInput());
                wnd.StartIndex = 9;
                Assert.False(wnd.CheckInput());
            }
        }
    }
}
