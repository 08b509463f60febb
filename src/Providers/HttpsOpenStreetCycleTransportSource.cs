/*
 * Serves the Telerik cycle-transport map layer over https by rewriting each tile address that the
 * base source builds.
 */
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    public class HttpsOpenStreetCycleTransportSource : OpenStreetCycleTransportSource
    {
        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            // The tile level and x/y position pass through to the base source unchanged; only the
            // text of the returned address changes.
            return new Uri(base.GetTile(tileLevel, tilePositionX, tilePositionY).AbsoluteUri.Replace("http", "https"));
        }
    }
}
