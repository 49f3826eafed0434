// Replacement for GoKit's GoEaseType: the easings that WinScreen names.
public enum GoEaseType { BackOut, BackInOut, SineInOut, QuartIn }
