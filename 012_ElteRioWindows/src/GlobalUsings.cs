// ElteRio.Common and ElteRio.DbClient both declare these types. The connection dialogs hand the
// enums to CDbSettings, so the DbClient ones are meant; CDisposable is the same class in both.
global using enDBMSType = ElteRio.DbClient.enDBMSType;
global using enAuthenticationType = ElteRio.DbClient.enAuthenticationType;
global using CDisposable = ElteRio.Common.CDisposable;
