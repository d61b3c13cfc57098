/*
 * Progress callback for a database backup: a text code plus an integer percent.
 */
namespace ElteRio.LinkedPOS.IntegrationKit
{
  public delegate void DatabaseBackupProgress(string TEXT_CODE, int Percent);
}
