/*
 * Adds a parameterless Publish step to the shared IMantis members.
 */
namespace Galnolio.Mantis
{
    public interface IMantisPublisher : IMantis
    {
        void Publish();
    }
}
