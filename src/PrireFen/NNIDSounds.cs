/*
 * Plays the Windows Beep or Hand system sound through static wrappers.
 */
namespace PrireFen
{
    internal struct NNIDSounds
    {
        public static void SoundsBeep()
        {
            System.Media.SystemSounds.Beep.Play();
        }
        public static void SoundsHand()
        {
            System.Media.SystemSounds.Hand.Play();
        }

    }
}
