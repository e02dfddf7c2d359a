/*
 * Lists the states reported for a communication run, with implicit values zero to five.
 */
namespace DaldeVex.Communication
{
    public enum CommunicationStatus
    {
        stop,
        processing,
        error,
        completed,
        pause,
        canceled
    }
}
