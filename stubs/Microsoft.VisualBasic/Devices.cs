// Stand-in for Microsoft.VisualBasic.dll, which Debian's Mono does not ship. It holds only what MAESTRO calls:
// recPlay.stopToolStripButton_Click stops the Visual Basic audio player through Computer.Audio.Stop().
// Nothing in MAESTRO plays through that player, so there is never anything for Stop to stop.
namespace Microsoft.VisualBasic.Devices
{
    public class Audio
    {
        public void Stop()
        {
        }
    }

    public class Computer
    {
        private readonly Audio audio = new Audio();

        public Audio Audio
        {
            get { return audio; }
        }
    }
}
