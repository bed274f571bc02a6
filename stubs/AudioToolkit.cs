// Stand-in for Audio Toolkit, a sound device: it prints the name of each sound played.
public static class AudioController
{
	public static void Play(string audioID) => System.Console.WriteLine("Sound: " + audioID);
}
