/*
 * Holds CRachunek, a class with only an empty public constructor.
 */
namespace ObdaNor.MelriNia
{
    class CRachunek
    {
        public CRachunek()
        {
        }
    }
}
