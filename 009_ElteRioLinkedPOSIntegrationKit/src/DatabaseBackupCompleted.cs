/*
 * Callback signature that receives the return code when a database backup finishes.
 */
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
  public delegate void DatabaseBackupCompleted(enReturnCode _ReturnCode);
}
