/*
 * Converts between a karma value and a count of 1 to 5 dots in both directions. KarmaFromDotIndex
 * returns the lowest karma that DotIndexFromKarma maps to that count.
 */
namespace TorsaNix.UserInterface
{
    public class PlayersListsHelper
    {

        // karma dots numbers
        public const int karmaDotsCount = 5;

        // 1 dot if karma between 0-19, 2 dots if between 20-39, 3 if between 40-59, 4 if between 60-79, 5 if between 80-100
        public static int DotIndexFromKarma( int karma )
        {
            // Negative karma gives 1 dot, and anything from 80 up, including values above 100,
            // gives 5.
            if (karma < 20)
                return 1;
            if (karma < 40)
                return 2;
            if (karma < 60)
                return 3;
            if (karma < 80)
                return 4;

            return karmaDotsCount;
        }

        /// <summary>
        /// For example, 3 gives 40, and DotIndexFromKarma(40) gives 3 back. Indexes below 2 give 0,
        /// and indexes above 4 give 80.
        /// </summary>
        public static int KarmaFromDotIndex( int idx )
        {
            if (idx <= 1)
                return 0;
            if (idx == 2)
                return 20;
            if (idx == 3)
                return 40;
            if (idx == 4)
                return 60;
            return 80;
        }
    }
}
