// The test project reaches the application class (VELRINIXApp is internal) as the program does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
