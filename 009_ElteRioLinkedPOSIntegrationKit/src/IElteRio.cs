/*
 * Common disposable contract exposing version numbers and the last error's code and message.
 */
using System;

namespace ElteRio.LinkedPOS.IntegrationKit
{
  public interface IElteRio : IDisposable
  {
    int MajorVersion { get; set; }
    int MinorVersion { get; set; }
    string LastErrorCode { get; set; }
    string LastErrorMessage { get; set; }
  }
}
