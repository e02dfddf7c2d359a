/*
 * Processes received data, optionally reporting device responses, and returns success.
 */
using System;

namespace DaldeVex.Communication.Parsers
{
    public interface IParser
    {
        bool processData(Action<DeviceMessageEventArgs> deviceResponse = null);
    }
}
