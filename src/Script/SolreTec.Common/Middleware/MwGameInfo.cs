/*
 * Holds the game settings the rocket converter copies from a pilot info message: bet choices and
 * default bet, text and branding, home-play block flags, and a skin that stays null without a
 * custom skin.
 */
using System.Collections.Generic;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.Middleware
{
  public class MwGameInfo
  {
    public int[] AvailableBets;
    public string ValueFormat;
    public List<string> Messages;
    public string StateName;
    public string Language;
    public string LogoUrl;
    public bool DisableLogo;
    public bool ShowDisclaimer;
    public string BannerUrl;
    public long Referrer;
    public List<PClientFlag> Flags;

    public bool IsLightBlockHomePlay;
    public bool IsHardBlockHomePlay;

    public int DefaultBet;

    public MwGameSkin Skin;
  }
}
