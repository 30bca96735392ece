/*
 * Members an upgrade window implements: a per-row version request, NextZwj, progress handling for
 * a NetEvent, timed tips, and StartUpgrade.
 */
namespace Upgrade
{
    using Common;
    using Network;

    public interface IXwjUpgrade
    {
        void AskGetNewestVersion(UpdateXwjStatus row);
        void NextZwj();
        void OnUpdateXwjProgress(NetEvent e);
        void ShowTip(string strTitle, string strMsg, int nTimer = 3000, bool bErr = false);
        void StartUpgrade();
    }
}
