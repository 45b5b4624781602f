/*
 * Holds fifteen pet path pairs as string constants: a plain path under Characters/Pet and a
 * matching title-animation path under Characters/Pet/TitleAnims with the same final segment.
 * Because the fields are const, callers read them through the class name and the values are copied
 * into calling code when it is compiled, so the MonoBehaviour base plays no part in using them.
 */
using UnityEngine;

/// <summary>
/// Util class that holds all the strings used for path for loading pet prefabs. Use these constants instead of having users index
/// in to an array of strings.
/// </summary>
public class BMXBikeCharacterPrefabPaths : MonoBehaviour
{
    /// <summary>
    /// Constant names and asset names do not always match: the kitten constants point at WhiteCat,
    /// BlackCat and GingerCat, and Unicorn alone uses mixed case, so a renamed asset must be found
    /// by its string value.
    /// </summary>
    public const string LABRADOR = "Characters/Pet/Labrador";
    public const string WHITE_KITTEN = "Characters/Pet/WhiteCat";
    public const string BLACK_KITTEN = "Characters/Pet/BlackCat";
    public const string GINGER_KITTEN = "Characters/Pet/GingerCat";
    public const string HUSKY = "Characters/Pet/Husky";
    public const string PUG = "Characters/Pet/Pug";
    public const string RABBIT = "Characters/Pet/Rabbit";
    public const string DACHSHUND = "Characters/Pet/Dachshund";
    public const string REINDEER = "Characters/Pet/Reindeer";
    public const string Unicorn = "Characters/Pet/Unicorn";
    public const string DONKEY = "Characters/Pet/Donkey";
    public const string PIGLET = "Characters/Pet/Piglet";
    public const string DUCKLING = "Characters/Pet/Duckling";
    public const string LAMB = "Characters/Pet/Lamb";
    public const string LION = "Characters/Pet/Lion";

    /// <summary>
    /// Each _TITLE path repeats the plain path above with a TitleAnims folder inserted, so the two
    /// lists must stay in step when a pet is added.
    /// </summary>
    public const string LABRADOR_TITLE = "Characters/Pet/TitleAnims/Labrador";
    public const string WHITE_KITTEN_TITLE = "Characters/Pet/TitleAnims/WhiteCat";
    public const string BLACK_KITTEN_TITLE = "Characters/Pet/TitleAnims/BlackCat";
    public const string GINGER_KITTEN_TITLE = "Characters/Pet/TitleAnims/GingerCat";
    public const string HUSKY_TITLE = "Characters/Pet/TitleAnims/Husky";
    public const string PUG_TITLE = "Characters/Pet/TitleAnims/Pug";
    public const string RABBIT_TITLE = "Characters/Pet/TitleAnims/Rabbit";
    public const string DACHSHUND_TITLE = "Characters/Pet/TitleAnims/Dachshund";
    public const string REINDEER_TITLE = "Characters/Pet/TitleAnims/Reindeer";
    public const string UNICORN_TITLE = "Characters/Pet/TitleAnims/Unicorn";
    public const string DONKEY_TITLE = "Characters/Pet/TitleAnims/Donkey";
    public const string PIGLET_TITLE = "Characters/Pet/TitleAnims/Piglet";
    public const string DUCKLING_TITLE = "Characters/Pet/TitleAnims/Duckling";
    public const string LAMB_TITLE = "Characters/Pet/TitleAnims/Lamb";
    public const string LION_TITLE = "Characters/Pet/TitleAnims/Lion";
}
