/*
 * Window show parameters carrying two extra integer fields for the catch result window.
 */
using engine.unity;

public class CatchResultWindowParameters:WindowShowParameters {
	
	public int PokemonId;
	public int essentialCount;
}
