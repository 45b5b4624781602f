/*
 * Groups emoji characters as named string constants, so callers can put them into text by name
 * instead of writing the character itself.
 */
namespace CYVIRIX
{
    public class Emoji
    {
        /// <summary>
        /// These are const, so each value is copied into calling code when that code is compiled,
        /// and changing one means rebuilding every user of it.
        /// </summary>
        public const string Dog = "🐶";
        public const string Heartbeat = "💓";
        public const string Moneybag = "💰";
        public const string Tada = "🎉";
        public const string Balloon = "🎈";
        public const string Hammer = "🔨";
        public const string Abc = "🔤";
        public const string Gift = "🎁";
        public const string Raised_Hands = "🙌";
        public const string Alarm_Clock = "⏰";
        public const string MoneyMouth = "🤑";
        public const string Ribbon = "🎀";
        public const string Basketball = "🏀";
        public const string Hamburger = "🍔";
        public const string Pizza = "🍕";
        public const string Cat = "🐱";
        public const string Sheep = "🐑";
        public const string Baby_Chick = "🐤";
        public const string Horse = "🐴";
        public const string Deer = "🦌";
        public const string Unicorn = "🦄";
        public const string Rabbit = "🐰";
        public const string Pig = "🐷";
        public const string Lion = "🦁";
    }
}
