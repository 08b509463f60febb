/*
 * Serves the Telerik cycle map layer over https by rewriting each tile address that the base
 * source builds.
 */
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    public class HttpsOpenStreetCycleSource : OpenStreetCycleSource
    {
        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            return new Uri(base.GetTile(tileLevel, tilePositionX, tilePositionY).AbsoluteUri.Replace("http", "https"));
        }
    }
}
