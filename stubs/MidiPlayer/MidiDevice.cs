// Stand-in for the MIDI output device that TORDATOR plays through when MIDI output is chosen.
// These machines have no MIDI device: each message is printed on standard output instead.
using System;

namespace MidiPlayer
{
    public class MidiDevice
    {
        private readonly int device;

        public MidiDevice(int device)
        {
            this.device = device;
        }

        /// <summary>
        /// One short message: status (144 is note-on), channel, and its two data bytes.
        /// </summary>
        public void Send(int status, int channel, int data1, int data2)
        {
            Console.WriteLine("MIDI device {0}: {1} {2} {3} {4}", device, status, channel, data1, data2);
        }
    }
}
