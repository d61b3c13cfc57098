/*
 * Declares a contract that evaluates a control and returns a bool, optionally showing an error
 * message.
 */
using ElteRio;

namespace ElteRio.Windows
{
    public interface IControlValidator
    {
        bool Evaluate(bool ShowErrorMessage);
    }
}
