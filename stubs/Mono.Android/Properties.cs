// The stand-in's tests read the state that a person sees on the screen (backgrounds, dialogs, views).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("bf4eesolver.tests")]
