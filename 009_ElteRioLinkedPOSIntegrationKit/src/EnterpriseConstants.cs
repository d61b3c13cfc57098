/*
 * Fixed enterprise defaults: language EN, country GB, and head office key -1.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
  public static class EnterpriseConstants
  {
    public const string LANGUAGE_ISO = "EN";
    public const string COUNTRY_ISO = "GB";
    public const int HEAD_OFFICE_PK = -1;
  }
}
