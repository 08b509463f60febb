/*
 * Serves the Telerik humanitarian map layer over https by rewriting each tile address that the
 * base source builds.
 */
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace ZensaLix.CommandPlayer.Theme.Providers
{
    public class HttpsOpenStreetHumanitarianSource : OpenStreetHumanitarianSource
    {
        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            // A new Uri is parsed from the rewritten string, because the base result cannot be
            // edited in place.
            return new Uri(base.GetTile(tileLevel, tilePositionX, tilePositionY).AbsoluteUri.Replace("http", "https"));
        }
    }
}
