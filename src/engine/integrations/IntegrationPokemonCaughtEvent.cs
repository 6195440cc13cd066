/*
 * Lazily created sole instance of the POKEMON_CAUGHT event; it carries no fields of its own.
 */
namespace engine.integrations
{
    public sealed class IntegrationPokemonCaughtEvent : IntegrationEvent
    {
        static IntegrationPokemonCaughtEvent _instance;

        private IntegrationPokemonCaughtEvent() : base(IntegrationEventType.POKEMON_CAUGHT)
        {
        }

        public static IntegrationPokemonCaughtEvent Get
        {
            get { return _instance ?? (_instance = new IntegrationPokemonCaughtEvent()); }
        }
    }
}
