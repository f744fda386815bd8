/*
 * Turns a day number into a Polish day name: 1 to 6 for Monday to Saturday and 0 for Sunday, the
 * same numbering as DayOfWeek. Any other number returns "Brak".
 */
using System;

namespace ObdaNor {
    class weekDay {
        public static string GetNazwe(Byte id){
            switch (id){
                case 1: return "Poniedziałek";
                case 2: return "Wtorek";
                case 3: return "Środa";
                case 4: return "Czwartek";
                case 5: return "Piątek";
                case 6: return "Sobota";
                case 0: return "Niedziela";
                default: return "Brak";
            }  
        }
    }
}
