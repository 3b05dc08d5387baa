/*
 * Holds a fixed table of card definitions as one shared in-memory list and finds rows by enum
 * value or by name. The rowIds enum, the rowNames array and the Rows list are three parallel
 * sequences of 196 entries in one order: four levels, 0 to 3, for each of 49 creatures. Instance
 * creates the single Cards object on first use, and its private constructor fills Rows by
 * appending one CardsRow per entry. GetRow and GetGenRow turn a rowIds value, or a name parsed
 * into one, into an integer position in Rows, so lookups stay correct only while the three
 * sequences are aligned.
 */
using System.Collections.Generic;
using System;
using Google2u;


namespace Google2u {
/// <summary>
/// Sealed and with only a private constructor, so the one object of this type is the one Instance
/// hands out; no subclass or caller can build a second table. The GetGenRow pair return rows typed
/// as IGoogle2uRow, while the GetRow pair return the concrete CardsRow. GetGenRow assigns a
/// CardsRow taken from Rows to an IGoogle2uRow variable, which shows CardsRow converts to that
/// interface.
/// </summary>
public sealed class Cards : IGoogle2uDB
{
	/// <summary>
	/// Positional keys into Rows. No member has an explicit value, so C# numbers them from 0 in
	/// declaration order, ending at 195. Both lookup paths cast a member to int and use it as a
	/// list index, so the order here must match the order of the Rows.Add calls in the constructor
	/// and of rowNames exactly. Inserting, removing or reordering a member shifts the value of
	/// every member after it, so any integer already taken from this enum would then name a
	/// different card.
	/// </summary>
	public enum rowIds
	{
		/// <summary>
		/// Members come in blocks of four, _LVL_0 through _LVL_3, and each block starts at a
		/// multiple of four, so a member's value is 4 × block position + level. RAT is the third
		/// block (position 2), so RAT_LVL_2 is 4 × 2 + 2 = 10, and the eleventh Rows.Add call
		/// builds that row. Giving one creature a fifth level would break this stride for every
		/// block after it.
		/// </summary>
		SKELETON_LVL_0,
		SKELETON_LVL_1,
		SKELETON_LVL_2,
		SKELETON_LVL_3,
		BLACK_TIGER_LVL_0,
		BLACK_TIGER_LVL_1,
		BLACK_TIGER_LVL_2,
		BLACK_TIGER_LVL_3,
		RAT_LVL_0,
		RAT_LVL_1,
		RAT_LVL_2,
		RAT_LVL_3,
		SLIME_LVL_0,
		SLIME_LVL_1,
		SLIME_LVL_2,
		SLIME_LVL_3,
		MAGE_LVL_0,
		MAGE_LVL_1,
		MAGE_LVL_2,
		MAGE_LVL_3,
		/// <summary>
		/// ESSENCE, values 20 to 23, and ESSENCE_BIG, values 136 to 139, are separate blocks.
		/// Enum.Parse matches whole member names, so a shared prefix between two names never makes
		/// one resolve to the other.
		/// </summary>
		ESSENCE_LVL_0,
		ESSENCE_LVL_1,
		ESSENCE_LVL_2,
		ESSENCE_LVL_3,
		ASSASSIN_LVL_0,
		ASSASSIN_LVL_1,
		ASSASSIN_LVL_2,
		ASSASSIN_LVL_3,
		GARGOYLE_LVL_0,
		GARGOYLE_LVL_1,
		GARGOYLE_LVL_2,
		GARGOYLE_LVL_3,
		SPECTRE_LVL_0,
		SPECTRE_LVL_1,
		SPECTRE_LVL_2,
		SPECTRE_LVL_3,
		OGRE_LVL_0,
		OGRE_LVL_1,
		OGRE_LVL_2,
		OGRE_LVL_3,
		SPIDER_LVL_0,
		SPIDER_LVL_1,
		SPIDER_LVL_2,
		SPIDER_LVL_3,
		BERSERKER_LVL_0,
		BERSERKER_LVL_1,
		BERSERKER_LVL_2,
		BERSERKER_LVL_3,
		VAMPIRE_LVL_0,
		VAMPIRE_LVL_1,
		VAMPIRE_LVL_2,
		VAMPIRE_LVL_3,
		WARLOCK_LVL_0,
		WARLOCK_LVL_1,
		WARLOCK_LVL_2,
		WARLOCK_LVL_3,
		ENT_LVL_0,
		ENT_LVL_1,
		ENT_LVL_2,
		ENT_LVL_3,
		ALIEN_LVL_0,
		ALIEN_LVL_1,
		ALIEN_LVL_2,
		ALIEN_LVL_3,
		WARRIOR_LVL_0,
		WARRIOR_LVL_1,
		WARRIOR_LVL_2,
		WARRIOR_LVL_3,
		ICE_LVL_0,
		ICE_LVL_1,
		ICE_LVL_2,
		ICE_LVL_3,
		ANCIENT_LVL_0,
		ANCIENT_LVL_1,
		ANCIENT_LVL_2,
		ANCIENT_LVL_3,
		FLAMINGSKULL_LVL_0,
		FLAMINGSKULL_LVL_1,
		FLAMINGSKULL_LVL_2,
		FLAMINGSKULL_LVL_3,
		DRAKE_LVL_0,
		DRAKE_LVL_1,
		DRAKE_LVL_2,
		DRAKE_LVL_3,
		BEAST_LVL_0,
		BEAST_LVL_1,
		BEAST_LVL_2,
		BEAST_LVL_3,
		PALADIN_LVL_0,
		PALADIN_LVL_1,
		PALADIN_LVL_2,
		PALADIN_LVL_3,
		MINOTAUR_LVL_0,
		MINOTAUR_LVL_1,
		MINOTAUR_LVL_2,
		MINOTAUR_LVL_3,
		SKELETONKING_LVL_0,
		SKELETONKING_LVL_1,
		SKELETONKING_LVL_2,
		SKELETONKING_LVL_3,
		SHAMAN_LVL_0,
		SHAMAN_LVL_1,
		SHAMAN_LVL_2,
		SHAMAN_LVL_3,
		BEHOLDER_LVL_0,
		BEHOLDER_LVL_1,
		BEHOLDER_LVL_2,
		BEHOLDER_LVL_3,
		BLIZZARD_LVL_0,
		BLIZZARD_LVL_1,
		BLIZZARD_LVL_2,
		BLIZZARD_LVL_3,
		DEVIL_LVL_0,
		DEVIL_LVL_1,
		DEVIL_LVL_2,
		DEVIL_LVL_3,
		DRAGON_LVL_0,
		DRAGON_LVL_1,
		DRAGON_LVL_2,
		DRAGON_LVL_3,
		TOMB_LVL_0,
		TOMB_LVL_1,
		TOMB_LVL_2,
		TOMB_LVL_3,
		/// <summary>
		/// TESTCARD sits mid-table at block position 31, values 124 to 127, between TOMB and ANGEL.
		/// Its position, not its name, decides which row it indexes, so moving this block means
		/// moving its four Rows.Add calls and its four rowNames entries in step.
		/// </summary>
		TESTCARD_LVL_0,
		TESTCARD_LVL_1,
		TESTCARD_LVL_2,
		TESTCARD_LVL_3,
		ANGEL_LVL_0,
		ANGEL_LVL_1,
		ANGEL_LVL_2,
		ANGEL_LVL_3,
		SCARLET_LVL_0,
		SCARLET_LVL_1,
		SCARLET_LVL_2,
		SCARLET_LVL_3,
		ESSENCE_BIG_LVL_0,
		ESSENCE_BIG_LVL_1,
		ESSENCE_BIG_LVL_2,
		ESSENCE_BIG_LVL_3,
		BUTCHER_LVL_0,
		BUTCHER_LVL_1,
		BUTCHER_LVL_2,
		BUTCHER_LVL_3,
		CERBERUS_LVL_0,
		CERBERUS_LVL_1,
		CERBERUS_LVL_2,
		CERBERUS_LVL_3,
		TOWERGUARD_LVL_0,
		TOWERGUARD_LVL_1,
		TOWERGUARD_LVL_2,
		TOWERGUARD_LVL_3,
		DEATHKNIGHT_LVL_0,
		DEATHKNIGHT_LVL_1,
		DEATHKNIGHT_LVL_2,
		DEATHKNIGHT_LVL_3,
		PHOENIX_LVL_0,
		PHOENIX_LVL_1,
		PHOENIX_LVL_2,
		PHOENIX_LVL_3,
		GUARDIAN_LVL_0,
		GUARDIAN_LVL_1,
		GUARDIAN_LVL_2,
		GUARDIAN_LVL_3,
		HEPHAISTOS_LVL_0,
		HEPHAISTOS_LVL_1,
		HEPHAISTOS_LVL_2,
		HEPHAISTOS_LVL_3,
		SKELETON_MAGE_LVL_0,
		SKELETON_MAGE_LVL_1,
		SKELETON_MAGE_LVL_2,
		SKELETON_MAGE_LVL_3,
		CYCLOPS_LVL_0,
		CYCLOPS_LVL_1,
		CYCLOPS_LVL_2,
		CYCLOPS_LVL_3,
		GOLDEN_DRAGON_LVL_0,
		GOLDEN_DRAGON_LVL_1,
		GOLDEN_DRAGON_LVL_2,
		GOLDEN_DRAGON_LVL_3,
		ROBOT_LVL_0,
		ROBOT_LVL_1,
		ROBOT_LVL_2,
		ROBOT_LVL_3,
		LIZZARD_LVL_0,
		LIZZARD_LVL_1,
		LIZZARD_LVL_2,
		LIZZARD_LVL_3,
		TREASURE_GOBLIN_LVL_0,
		TREASURE_GOBLIN_LVL_1,
		TREASURE_GOBLIN_LVL_2,
		TREASURE_GOBLIN_LVL_3,
		IRONMAN_LVL_0,
		IRONMAN_LVL_1,
		IRONMAN_LVL_2,
		/// <summary>
		/// IRONMAN_LVL_3 is the last member, value 195, and matches the last Rows.Add call. A new
		/// card leaves existing values untouched only when it is appended after this point, with
		/// matching entries appended to rowNames and to the constructor.
		/// </summary>
		IRONMAN_LVL_3,
	}

	/// <summary>
	/// Text form of each rowIds member in the same order, so rowNames[i] spells the member whose
	/// value is i; rowNames[10] is "RAT_LVL_2". It is a public, writable instance array. Keeping it
	/// in step with the enum is a manual rule: nothing in the class compares the two, so a rename
	/// in the enum needs the same rename here.
	/// </summary>
	public string[] rowNames = { 
		"SKELETON_LVL_0", 
		"SKELETON_LVL_1", 
		"SKELETON_LVL_2", 
		"SKELETON_LVL_3", 
		"BLACK_TIGER_LVL_0", 
		"BLACK_TIGER_LVL_1", 
		"BLACK_TIGER_LVL_2", 
		"BLACK_TIGER_LVL_3", 
		"RAT_LVL_0", 
		"RAT_LVL_1", 
		"RAT_LVL_2", 
		"RAT_LVL_3", 
		"SLIME_LVL_0", 
		"SLIME_LVL_1", 
		"SLIME_LVL_2", 
		"SLIME_LVL_3", 
		"MAGE_LVL_0", 
		"MAGE_LVL_1", 
		"MAGE_LVL_2", 
		"MAGE_LVL_3", 
		"ESSENCE_LVL_0", 
		"ESSENCE_LVL_1", 
		"ESSENCE_LVL_2", 
		"ESSENCE_LVL_3", 
		"ASSASSIN_LVL_0", 
		"ASSASSIN_LVL_1", 
		"ASSASSIN_LVL_2", 
		"ASSASSIN_LVL_3", 
		"GARGOYLE_LVL_0", 
		"GARGOYLE_LVL_1", 
		"GARGOYLE_LVL_2", 
		"GARGOYLE_LVL_3", 
		"SPECTRE_LVL_0", 
		"SPECTRE_LVL_1", 
		"SPECTRE_LVL_2", 
		"SPECTRE_LVL_3", 
		"OGRE_LVL_0", 
		"OGRE_LVL_1", 
		"OGRE_LVL_2", 
		"OGRE_LVL_3", 
		"SPIDER_LVL_0", 
		"SPIDER_LVL_1", 
		"SPIDER_LVL_2", 
		"SPIDER_LVL_3", 
		"BERSERKER_LVL_0", 
		"BERSERKER_LVL_1", 
		"BERSERKER_LVL_2", 
		"BERSERKER_LVL_3", 
		"VAMPIRE_LVL_0", 
		"VAMPIRE_LVL_1", 
		"VAMPIRE_LVL_2", 
		"VAMPIRE_LVL_3", 
		"WARLOCK_LVL_0", 
		"WARLOCK_LVL_1", 
		"WARLOCK_LVL_2", 
		"WARLOCK_LVL_3", 
		"ENT_LVL_0", 
		"ENT_LVL_1", 
		"ENT_LVL_2", 
		"ENT_LVL_3", 
		"ALIEN_LVL_0", 
		"ALIEN_LVL_1", 
		"ALIEN_LVL_2", 
		"ALIEN_LVL_3", 
		"WARRIOR_LVL_0", 
		"WARRIOR_LVL_1", 
		"WARRIOR_LVL_2", 
		"WARRIOR_LVL_3", 
		"ICE_LVL_0", 
		"ICE_LVL_1", 
		"ICE_LVL_2", 
		"ICE_LVL_3", 
		"ANCIENT_LVL_0", 
		"ANCIENT_LVL_1", 
		"ANCIENT_LVL_2", 
		"ANCIENT_LVL_3", 
		"FLAMINGSKULL_LVL_0", 
		"FLAMINGSKULL_LVL_1", 
		"FLAMINGSKULL_LVL_2", 
		"FLAMINGSKULL_LVL_3", 
		"DRAKE_LVL_0", 
		"DRAKE_LVL_1", 
		"DRAKE_LVL_2", 
		"DRAKE_LVL_3", 
		"BEAST_LVL_0", 
		"BEAST_LVL_1", 
		"BEAST_LVL_2", 
		"BEAST_LVL_3", 
		"PALADIN_LVL_0", 
		"PALADIN_LVL_1", 
		"PALADIN_LVL_2", 
		"PALADIN_LVL_3", 
		"MINOTAUR_LVL_0", 
		"MINOTAUR_LVL_1", 
		"MINOTAUR_LVL_2", 
		"MINOTAUR_LVL_3", 
		"SKELETONKING_LVL_0", 
		"SKELETONKING_LVL_1", 
		"SKELETONKING_LVL_2", 
		"SKELETONKING_LVL_3", 
		"SHAMAN_LVL_0", 
		"SHAMAN_LVL_1", 
		"SHAMAN_LVL_2", 
		"SHAMAN_LVL_3", 
		"BEHOLDER_LVL_0", 
		"BEHOLDER_LVL_1", 
		"BEHOLDER_LVL_2", 
		"BEHOLDER_LVL_3", 
		"BLIZZARD_LVL_0", 
		"BLIZZARD_LVL_1", 
		"BLIZZARD_LVL_2", 
		"BLIZZARD_LVL_3", 
		"DEVIL_LVL_0", 
		"DEVIL_LVL_1", 
		"DEVIL_LVL_2", 
		"DEVIL_LVL_3", 
		"DRAGON_LVL_0", 
		"DRAGON_LVL_1", 
		"DRAGON_LVL_2", 
		"DRAGON_LVL_3", 
		"TOMB_LVL_0", 
		"TOMB_LVL_1", 
		"TOMB_LVL_2", 
		"TOMB_LVL_3", 
		"TESTCARD_LVL_0", 
		"TESTCARD_LVL_1", 
		"TESTCARD_LVL_2", 
		"TESTCARD_LVL_3", 
		"ANGEL_LVL_0", 
		"ANGEL_LVL_1", 
		"ANGEL_LVL_2", 
		"ANGEL_LVL_3", 
		"SCARLET_LVL_0", 
		"SCARLET_LVL_1", 
		"SCARLET_LVL_2", 
		"SCARLET_LVL_3", 
		"ESSENCE_BIG_LVL_0", 
		"ESSENCE_BIG_LVL_1", 
		"ESSENCE_BIG_LVL_2", 
		"ESSENCE_BIG_LVL_3", 
		"BUTCHER_LVL_0", 
		"BUTCHER_LVL_1", 
		"BUTCHER_LVL_2", 
		"BUTCHER_LVL_3", 
		"CERBERUS_LVL_0", 
		"CERBERUS_LVL_1", 
		"CERBERUS_LVL_2", 
		"CERBERUS_LVL_3", 
		"TOWERGUARD_LVL_0", 
		"TOWERGUARD_LVL_1", 
		"TOWERGUARD_LVL_2", 
		"TOWERGUARD_LVL_3", 
		"DEATHKNIGHT_LVL_0", 
		"DEATHKNIGHT_LVL_1", 
		"DEATHKNIGHT_LVL_2", 
		"DEATHKNIGHT_LVL_3", 
		"PHOENIX_LVL_0", 
		"PHOENIX_LVL_1", 
		"PHOENIX_LVL_2", 
		"PHOENIX_LVL_3", 
		"GUARDIAN_LVL_0", 
		"GUARDIAN_LVL_1", 
		"GUARDIAN_LVL_2", 
		"GUARDIAN_LVL_3", 
		"HEPHAISTOS_LVL_0", 
		"HEPHAISTOS_LVL_1", 
		"HEPHAISTOS_LVL_2", 
		"HEPHAISTOS_LVL_3", 
		"SKELETON_MAGE_LVL_0", 
		"SKELETON_MAGE_LVL_1", 
		"SKELETON_MAGE_LVL_2", 
		"SKELETON_MAGE_LVL_3", 
		"CYCLOPS_LVL_0", 
		"CYCLOPS_LVL_1", 
		"CYCLOPS_LVL_2", 
		"CYCLOPS_LVL_3", 
		"GOLDEN_DRAGON_LVL_0", 
		"GOLDEN_DRAGON_LVL_1", 
		"GOLDEN_DRAGON_LVL_2", 
		"GOLDEN_DRAGON_LVL_3", 
		"ROBOT_LVL_0", 
		"ROBOT_LVL_1", 
		"ROBOT_LVL_2", 
		"ROBOT_LVL_3", 
		"LIZZARD_LVL_0", 
		"LIZZARD_LVL_1", 
		"LIZZARD_LVL_2", 
		"LIZZARD_LVL_3", 
		"TREASURE_GOBLIN_LVL_0", 
		"TREASURE_GOBLIN_LVL_1", 
		"TREASURE_GOBLIN_LVL_2", 
		"TREASURE_GOBLIN_LVL_3", 
		"IRONMAN_LVL_0", 
		"IRONMAN_LVL_1", 
		"IRONMAN_LVL_2", 
		"IRONMAN_LVL_3", 
	};

/// <summary>
/// Table contents, filled once by the constructor with 196 CardsRow objects, one per rowIds member
/// in the same order. The field is public and the List is mutable, yet every lookup reads it by
/// position: adding, removing or reordering items after construction makes rowIds values point at
/// the wrong rows. The list is created by the field initializer, so it already exists, empty, when
/// the constructor body starts appending.
/// </summary>
public List<CardsRow> Rows = new List<CardsRow> ();

/// <summary>
/// Private, so only NestedCards runs it. It appends rows in rowIds order; each row is one CardsRow
/// built from 31 string literals, numbers and TRUE/FALSE flags included. The first argument repeats
/// the rowIds member name and the sixth repeats the level digit from that name, so a misplaced call
/// shows up as a mismatch between its first argument and the enum member at the same position.
/// </summary>
private Cards ()
	{
		// Row 0, reached by GetRow(rowIds.SKELETON_LVL_0) and by GetRow("SKELETON_LVL_0").
		// Positions are the same in every call: 1 id, 2 display name, 3 to 6 numbers, 7 to 15
		// flags and numbers with a row-id slot at 12, 16 a tier word, 17 a token with two numbers
		// at 18 and 19, 20 and 21 row-id slots, then three name, text and sprite triples from 22
		// to 30, and a final sprite name at 31. Empty slots hold "NONE", "FALSE" or "0" instead of
		// being left out.
		Rows.Add (new CardsRow("SKELETON_LVL_0","Skeleton","8","3","30","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		Rows.Add (new CardsRow("SKELETON_LVL_1","Skeleton","10","4","40","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		Rows.Add (new CardsRow("SKELETON_LVL_2","Skeleton","12","5","50","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		// Differs from the three rows before it in arguments 10 to 12: "TRUE", "20" and
		// "SKELETON_LVL_3", which names this very row. The third ability text quotes a 20% chance
		// to revive self, the same 20. Argument 12 spells a rowIds member, so
		// GetRow("SKELETON_LVL_3") would resolve it to row 3; renaming that member without editing
		// this string leaves a name the string lookup cannot find, and it then logs an error and
		// returns null.
		Rows.Add (new CardsRow("SKELETON_LVL_3","Skeleton","12","5","60","3","FALSE","FALSE","0","TRUE","20","SKELETON_LVL_3","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETON_Sprite"));
		// Row 4 starts the second block. Its display name, "Werewolf", differs from the id prefix
		// BLACK_TIGER: display names are free text, while the first argument must equal the enum
		// member at this position. Level 0 has "FALSE" in argument 7 and levels 1 to 3 have
		// "TRUE", the same split as the Ogre block, whose first ability text also describes Taunt.
		Rows.Add (new CardsRow("BLACK_TIGER_LVL_0","Werewolf","8","2","40","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		Rows.Add (new CardsRow("BLACK_TIGER_LVL_1","Werewolf","8","2","50","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		// Argument 3 runs 8, 8, 14, 20 over this block's four levels, steps of 6 from level 1
		// onward, and the second and third texts both quote +6 HP. The Ogre block has the same
		// shape with 14, 14, 22, 30 and +8. Such parallels live in the data only; nothing in this
		// class derives one value from another, so editing a text leaves the numbers as they are
		// and the reverse.
		Rows.Add (new CardsRow("BLACK_TIGER_LVL_2","Werewolf","14","2","60","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		Rows.Add (new CardsRow("BLACK_TIGER_LVL_3","Werewolf","20","2","70","3","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","Endurance III(passive)"," <color=Green>+6 HP</color>","ABILITY_NONE_Sprite","BLACK_TIGER_Sprite"));
		// Rat rows occupy positions 8 to 11. Texts carry Unity rich-text tags such as
		// <color=Red>...</color>, and a semicolon inside a text, as in the Fury III line, joins
		// two effects within one string; the whole text is still one argument. Later rows escape
		// quotes as <color=\"orange\">, so any double quote inside these texts must be written as
		// \" to keep the literal intact.
		Rows.Add (new CardsRow("RAT_LVL_0","Rat","4","3","10","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("RAT_LVL_1","Rat","6","3","20","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("RAT_LVL_2","Rat","6","4","30","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("RAT_LVL_3","Rat","8","5","40","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Endurance I(passive)"," <color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Rabbies(passive)"," <color=Red>+1 ATK</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","RAT_Sprite"));
		// Slime rows, positions 12 to 15, close the COMMON blocks at the start of the table.
		// Levels 0 to 2 carry "NONE" with "0" and "0" in arguments 17 to 19, the pattern used
		// wherever a row has no token.
		Rows.Add (new CardsRow("SLIME_LVL_0","Slime","5","2","20","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add (new CardsRow("SLIME_LVL_1","Slime","7","3","30","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add (new CardsRow("SLIME_LVL_2","Slime","11","3","40","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		Rows.Add (new CardsRow("SLIME_LVL_3","Slime","11","3","50","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","WEAKNESS","0","2","NONE","NONE","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Weakness I(spell)","Enemy  <color=Red>ATK</color> is lowered by 2(0 turn cooldown)","ABILITY_WEAKNESS_Sprite","SLIME_Sprite"));
		// Fire Mage, positions 16 to 19, is the first UNCOMMON block in argument 16. Level 0 keeps
		// NONE, 0, 0 in arguments 17 to 19; the ability token only appears from the next row
		// onward.
		Rows.Add (new CardsRow("MAGE_LVL_0","Fire Mage","8","4","50","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		// From level 1, argument 17 is MASS_DMG, argument 18 stays 3 and argument 19 steps 3, 5,
		// 10 over levels 1 to 3, the figures quoted by the Firebolt, Fireball and Pyroblast texts
		// in slots 22, 25 and 28. The level-n row's argument 19 therefore agrees with the n-th
		// ability text in this block.
		Rows.Add (new CardsRow("MAGE_LVL_1","Fire Mage","8","4","60","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","3","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		Rows.Add (new CardsRow("MAGE_LVL_2","Fire Mage","8","4","70","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","5","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		Rows.Add (new CardsRow("MAGE_LVL_3","Fire Mage","8","4","80","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","MASS_DMG","3","10","NONE","NONE","Firebolt(spell)","Deals 3 damage to all enemies (3 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fireball(spell)","Deals 5 damage to all enemies (3 turns cooldown); Replaces Firebolt","ABILITY_FIREBALL_Sprite","Pyroblast(spell)","Deals 10 damage to all enemies (3 turns cooldown);Replaces Fireball","ABILITY_PYROBLAST_Sprite","MAGE_Sprite"));
		// Dust Orb rows, positions 20 to 23. Arguments 3 and 4 are "1" at every level while
		// argument 5 climbs 300, 500, 1000, 1750, and all three ability triples repeat the same
		// "Bigger(passive)" text. The Elder Orb and Guardian Orb blocks reuse "ESSENCE_Sprite" in
		// argument 31, so sprite names need not be unique per block.
		Rows.Add (new CardsRow("ESSENCE_LVL_0","Dust Orb","1","1","300","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_LVL_1","Dust Orb","1","1","500","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_LVL_2","Dust Orb","1","1","1000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_LVL_3","Dust Orb","1","1","1750","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		// Assassin, positions 24 to 27. Ability sprite names such as ABILITY_LOWEST_HP_DMG_Sprite
		// contain the argument 17 token between ABILITY_ and _Sprite, but that does not hold
		// everywhere: SACRAFICE rows use ABILITY_SACRAFICE_Sprite, ABILITY_REBIRTH_Sprite or
		// ABILITY_TRANSFORM_Sprite, and INSTAKILL rows use ABILITY_EXECUTE_Sprite.
		Rows.Add (new CardsRow("ASSASSIN_LVL_0","Assassin","9","3","60","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		Rows.Add (new CardsRow("ASSASSIN_LVL_1","Assassin","9","6","70","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		Rows.Add (new CardsRow("ASSASSIN_LVL_2","Assassin","9","6","80","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","LOWEST_HP_DMG","1","3","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		Rows.Add (new CardsRow("ASSASSIN_LVL_3","Assassin","9","6","90","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","LOWEST_HP_DMG","0","3","NONE","NONE","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Assassinate I(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(1 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Assassinate II(spell)","Enemy with lowest HP takes <color=Green>-3 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","ASSASSIN_Sprite"));
		// Gargoyle, positions 28 to 31. HEAL is present from level 1 onward, earlier than in
		// blocks where a token first appears at level 2 or 3; which levels carry a token is set
		// row by row in the data, not by any rule in code.
		Rows.Add (new CardsRow("GARGOYLE_LVL_0","Gargoyle","10","4","70","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Regeneration(spell)","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add (new CardsRow("GARGOYLE_LVL_1","Gargoyle","10","4","80","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration(spell)","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add (new CardsRow("GARGOYLE_LVL_2","Gargoyle","12","5","90","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration(spell)","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		Rows.Add (new CardsRow("GARGOYLE_LVL_3","Gargoyle","16","5","100","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","HEAL","0","3","NONE","NONE","Regeneration(spell)","Heal self for  <color=Green>4 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+1 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","GARGOYLE_Sprite"));
		// Banshee, positions 32 to 35. Arguments 10 to 12 are FALSE, 0, NONE at level 0, then TRUE
		// with 20, 33 and 50, matching the 20%, 33% and 50% revive texts.
		Rows.Add (new CardsRow("SPECTRE_LVL_0","Banshee","10","5","80","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		// From this row on, argument 12 names the row's own id, SPECTRE_LVL_1 here. SPECTRE_LVL_3,
		// value 35, is also the name the Vampire rows place in argument 20, so that member is
		// referenced from another block and its name has to stay as is.
		Rows.Add (new CardsRow("SPECTRE_LVL_1","Banshee","10","5","90","1","FALSE","FALSE","0","TRUE","20","SPECTRE_LVL_1","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		Rows.Add (new CardsRow("SPECTRE_LVL_2","Banshee","10","5","100","2","FALSE","FALSE","0","TRUE","33","SPECTRE_LVL_2","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		Rows.Add (new CardsRow("SPECTRE_LVL_3","Banshee","10","5","110","3","FALSE","FALSE","0","TRUE","50","SPECTRE_LVL_3","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken II(passive)","33% change to revive self after dying","ABILITY_NONE_Sprite","Will of Forsaken III(passive)","50% change to revive self after dying","ABILITY_NONE_Sprite","SPECTRE_Sprite"));
		// Ogre, positions 36 to 39, repeats the Werewolf pattern: argument 7 turns TRUE from level
		// 1, beside a Taunt text in the first slot.
		Rows.Add (new CardsRow("OGRE_LVL_0","Ogre","14","3","90","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add (new CardsRow("OGRE_LVL_1","Ogre","14","3","100","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add (new CardsRow("OGRE_LVL_2","Ogre","22","3","110","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		Rows.Add (new CardsRow("OGRE_LVL_3","Ogre","30","3","120","3","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Taunt(passive)","Enemies are forced to attack this creature first","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","OGRE_Sprite"));
		// Acid Spider, positions 40 to 43, ends the UNCOMMON blocks.
		Rows.Add (new CardsRow("SPIDER_LVL_0","Acid Spider","9","4","100","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		// From level 1, arguments 13 and 14 read TRUE and 25, the 25% chance quoted by the Acid
		// Jaw text. The same pair recurs for Beast level 3 (25), Angel from level 1 (35), Cerberus
		// levels 2 and 3 (20) and Tower Guard levels 2 and 3 (10), each beside a text about
		// removing Taunt.
		Rows.Add (new CardsRow("SPIDER_LVL_1","Acid Spider","9","4","110","1","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		Rows.Add (new CardsRow("SPIDER_LVL_2","Acid Spider","13","4","120","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","NONE","0","0","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		// Level 3 adds RANDOM_DMG with 3 and 5, the Acid Spit text's 3 turns cooldown and 5
		// damage, while keeping the TRUE/25 pair from the earlier levels.
		Rows.Add (new CardsRow("SPIDER_LVL_3","Acid Spider","13","4","130","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","UNCOMMON","RANDOM_DMG","3","5","NONE","NONE","Acid Jaw (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Endurance II(passive)"," <color=Green>+4 HP</color>","ABILITY_NONE_Sprite","Acid Spit (spell)","Deals 5 damage to random enemy (3 turns cooldown) ","ABILITY_SPIDER_SPIT_Sprite","SPIDER_Sprite"));
		// Berserker, positions 44 to 47, opens the RARE tier. MIGHT with 2 and 6 appears at level
		// 3 only, matching Might II's +6 ATK and 2 turns. Frost Lord level 2 reuses the same token
		// with 3 and 6, so one token serves several creatures, with its numbers carried per row.
		Rows.Add (new CardsRow("BERSERKER_LVL_0","Berserker","10","4","150","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add (new CardsRow("BERSERKER_LVL_1","Berserker","12","7","160","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add (new CardsRow("BERSERKER_LVL_2","Berserker","14","10","170","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		Rows.Add (new CardsRow("BERSERKER_LVL_3","Berserker","14","10","180","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MIGHT","2","6","NONE","NONE","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Frenzy(passive)"," <color=Red>+3 ATK</color>;<color=Green>+2 HP</color>","ABILITY_NONE_Sprite","Might II (spell)","Increase creature damage <color=Red>+6 ATK</color> (2 turns cooldown) ","ABILITY_MIGHT_Sprite","BERSERKER_Sprite"));
		// Vampire, positions 48 to 51. Level 0 has no token, and arguments 3 and 4 rise 10, 10,
		// 15, 20 and 2, 2, 3, 4 over the levels.
		Rows.Add (new CardsRow("VAMPIRE_LVL_0","Vampire","10","2","160","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		// Levels 1 to 3 use SACRAFICE with 3 and 0 and fill both row-id slots: SPECTRE_LVL_3 in
		// argument 20 and SKELETON_LVL_0 in argument 21. The Death Bite text says the caster
		// becomes a level-3 Banshee and a random enemy a Skeleton, so slot 20 lines up with the
		// caster's new form and slot 21 with the enemy's. Through the enum those names are values
		// 35 and 0.
		Rows.Add (new CardsRow("VAMPIRE_LVL_1","Vampire","10","2","170","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		Rows.Add (new CardsRow("VAMPIRE_LVL_2","Vampire","15","3","180","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		Rows.Add (new CardsRow("VAMPIRE_LVL_3","Vampire","20","4","190","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","SACRAFICE","3","0","SPECTRE_LVL_3","SKELETON_LVL_0","Death Bite(spell)","Caster transforms to Banshee(lvl3) and Random enemy is transformed into Skeleton; (3 turns cooldown)","ABILITY_SACRAFICE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","VAMPIRE_Sprite"));
		// Warlock, positions 52 to 55. MASS_WEAKNESS carries 3/1, 3/2 and 4/4 at levels 1 to 3,
		// the cooldowns and ATK reductions quoted by Curse of Weakness I, II and III. Argument 3
		// climbs 8, 12, 16, 20 while argument 4 stays 1.
		Rows.Add (new CardsRow("WARLOCK_LVL_0","Warlock","8","1","170","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		Rows.Add (new CardsRow("WARLOCK_LVL_1","Warlock","12","1","180","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","3","1","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		Rows.Add (new CardsRow("WARLOCK_LVL_2","Warlock","16","1","190","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","3","2","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		Rows.Add (new CardsRow("WARLOCK_LVL_3","Warlock","20","1","200","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","MASS_WEAKNESS","4","4","NONE","NONE","Curse of Weakness I(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness II(spell)","Decrease damage of all enemies by  <color=Red>-2 ATK</color> (3 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","Curse of Weakness III(spell)","Decrease damage of all enemies by  <color=Red>-4 ATK</color> (4 turn cooldown);<color=Green>+4 HP</color>","ABILITY_MASS_WEAKNESS_Sprite","WARLOCK_Sprite"));
		// Ent, positions 56 to 59. Argument 7 turns TRUE from level 1, next to the Soul of Forest
		// text about being targeted first.
		Rows.Add (new CardsRow("ENT_LVL_0","Ent","20","3","180","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		Rows.Add (new CardsRow("ENT_LVL_1","Ent","30","3","190","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		Rows.Add (new CardsRow("ENT_LVL_2","Ent","40","3","200","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		// Level 3 also sets argument 8 to TRUE with 8 in argument 9, the 8 HP cap quoted by
		// Barkskin I. Arguments 7 and 8 vary independently: Cerberus rows later set 8 while
		// leaving 7 FALSE.
		Rows.Add (new CardsRow("ENT_LVL_3","Ent","40","3","210","3","TRUE","TRUE","8","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Soul of Forest (passive)","Enemies are forced to target this creature first;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Barkskin I(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 8 HP","ABILITY_NONE_Sprite","ENT_Sprite"));
		// Antman, positions 60 to 63, the last RARE block, carries no token, flag or row id at any
		// level; only arguments 3 to 6 change.
		Rows.Add (new CardsRow("ALIEN_LVL_0","Antman","13","4","190","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add (new CardsRow("ALIEN_LVL_1","Antman","18","5","200","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add (new CardsRow("ALIEN_LVL_2","Antman","18","8","210","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		Rows.Add (new CardsRow("ALIEN_LVL_3","Antman","28","8","220","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","RARE","NONE","0","0","NONE","NONE","Fury II(passive)"," <color=Red>+1 ATK</color>;<color=Green>+5 HP</color>","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Endurance V(passive)"," <color=Green>+10 HP</color>","ABILITY_NONE_Sprite","ALIEN_Sprite"));
		// Warrior, positions 64 to 67, is the first EPIC block.
		Rows.Add (new CardsRow("WARRIOR_LVL_0","Warrior","21","6","450","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		Rows.Add (new CardsRow("WARRIOR_LVL_1","Warrior","31","9","470","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		Rows.Add (new CardsRow("WARRIOR_LVL_2","Warrior","41","12","490","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		// HALVE_HEALTH appears at level 3 with 3 and 50. Minotaur reuses it with 2 and 50, then 2
		// and 75 at level 3, where its text speaks of 75% rather than halving, so the same token
		// carries a percentage in argument 19 that differs by row.
		Rows.Add (new CardsRow("WARRIOR_LVL_3","Warrior","41","12","510","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","HALVE_HEALTH","3","50","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Axe Slam(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (3 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","WARRIOR_Sprite"));
		// Frost Lord, positions 68 to 71. ICE_LVL_3, value 71, is the row id named in argument 12
		// of BLIZZARD_LVL_3, whose Meltdown text describes turning into a level-3 Frost Lord.
		Rows.Add (new CardsRow("ICE_LVL_0","Frost Lord","25","4","470","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		Rows.Add (new CardsRow("ICE_LVL_1","Frost Lord","40","4","490","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		Rows.Add (new CardsRow("ICE_LVL_2","Frost Lord","40","6","510","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MIGHT","3","6","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		// Level 2 uses MIGHT and level 3 switches to MASS_MIGHT with 4 and 6, so a creature's
		// token can change between levels rather than only turning on.
		Rows.Add (new CardsRow("ICE_LVL_3","Frost Lord","45","8","530","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_MIGHT","4","6","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Might I (spell)","Increase creature damage <color=Red>+6 ATK</color> (3 turns cooldown); <color=Red>+2 ATK</color> ","ABILITY_MIGHT_Sprite","Bloodlust(spell)","Increase all friendly creature damage <color=Red>+6 ATK</color> (4 turns cooldown); <color=Red>+2 ATK</color> <color=Green>+5 HP</color>","ABILITY_MASS_MIGHT_Sprite","ICE_Sprite"));
		// Ancient, positions 72 to 75. Level 0 has no flags, though its first text already speaks
		// of Taunt and a shield.
		Rows.Add (new CardsRow("ANCIENT_LVL_0","Ancient","30","1","490","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		// From level 1 arguments 7 and 8 are both TRUE, and argument 9 shrinks 6, 5, 4 over levels
		// 1 to 3, the caps the Barkskin II, Glory of Ancient and Barkskin IV texts quote.
		Rows.Add (new CardsRow("ANCIENT_LVL_1","Ancient","30","1","510","1","TRUE","TRUE","6","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		// MASS_WEAKNESS with 2 and 1 is set at levels 2 and 3, matching the Glory of Ancient
		// text's 2 turn cooldown and -1 ATK.
		Rows.Add (new CardsRow("ANCIENT_LVL_2","Ancient","30","1","530","2","TRUE","TRUE","5","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_WEAKNESS","2","1","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		Rows.Add (new CardsRow("ANCIENT_LVL_3","Ancient","30","1","550","3","TRUE","TRUE","4","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_WEAKNESS","2","1","NONE","NONE","Barkskin II(passive)"," Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Glory of Ancient(spell)","Decrease damage of all enemies by  <color=Red>-1 ATK</color> (2 turn cooldown);<color=Blue>Shield</color> : Damage taken cannot exceed 5 HP","ABILITY_MASS_WEAKNESS_Sprite","Barkskin IV(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 4 HP","ABILITY_NONE_Sprite","ANCIENT_Sprite"));
		Rows.Add (new CardsRow("FLAMINGSKULL_LVL_0","Flaming skull","6","2","510","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add (new CardsRow("FLAMINGSKULL_LVL_1","Flaming skull","16","5","530","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add (new CardsRow("FLAMINGSKULL_LVL_2","Flaming skull","16","5","550","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_DMG","0","3","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		Rows.Add (new CardsRow("FLAMINGSKULL_LVL_3","Flaming skull","16","5","570","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_DMG","0","4","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Fell Flames I (Spell)","Deals 3 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","Fell Flames II (Spell)","Deals 4 damage to all enemies (0 turns cooldown)","ABILITY_FIREBOLT_Sprite","FLAMINGSKULL_Sprite"));
		// Draco, positions 80 to 83. MASS_HEAL with 4 and 10 from level 1, the Dargon Wish text's
		// 4 turns and 10 HP. Ability names are display text as written; ids and tokens, not
		// display names, tie rows together.
		Rows.Add (new CardsRow("DRAKE_LVL_0","Draco","20","4","530","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		Rows.Add (new CardsRow("DRAKE_LVL_1","Draco","30","4","550","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		Rows.Add (new CardsRow("DRAKE_LVL_2","Draco","40","7","570","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		// At level 3 arguments 10 to 12 become TRUE, 15 and DRAKE_LVL_3, a reference back to this
		// row, with the Dragon Fury text quoting a 15% revive chance.
		Rows.Add (new CardsRow("DRAKE_LVL_3","Draco","50","10","590","3","FALSE","FALSE","0","TRUE","15","DRAKE_LVL_3","FALSE","0","FALSE","EPIC","MASS_HEAL","4","10","NONE","NONE","Dargon Wish(Spell)","All friendly creatures are healed for  <color=Green>10 HP</color> (4 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Dragon Fury (passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>; 15% change to revive self after dying","ABILITY_NONE_Sprite","DRAKE_Sprite"));
		// Beast, positions 84 to 87, the last EPIC block before the LEGENDARY ones.
		Rows.Add (new CardsRow("BEAST_LVL_0","Beast","20","11","550","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		// LOWEST_HP_DMG with 0 and 6 from level 1, matching Shred pray's -6 HP and 0 turn
		// cooldown.
		Rows.Add (new CardsRow("BEAST_LVL_1","Beast","20","11","570","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		Rows.Add (new CardsRow("BEAST_LVL_2","Beast","30","14","590","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		// Level 3 adds the TRUE/25 pair in arguments 13 and 14, beside the Bear Stomp text's 25%
		// Taunt removal.
		Rows.Add (new CardsRow("BEAST_LVL_3","Beast","30","14","610","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","25","FALSE","EPIC","LOWEST_HP_DMG","0","6","NONE","NONE","Shred pray (spell)","Enemy with lowest HP takes <color=Green>-6 HP</color>(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Bear Stomp (passive)","Each attack has 25% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","BEAST_Sprite"));
		// Paladin, positions 88 to 91, is the first LEGENDARY block; argument 5 starts at 2000 and
		// rises 300 per level.
		Rows.Add (new CardsRow("PALADIN_LVL_0","Paladin","40","10","2000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		// Levels 1 and 2 use MASS_HEAL with 3 and 9, the figures of the Heal text in the first
		// slot.
		Rows.Add (new CardsRow("PALADIN_LVL_1","Paladin","40","10","2300","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","3","9","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		Rows.Add (new CardsRow("PALADIN_LVL_2","Paladin","55","15","2600","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","3","9","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		// Level 3 keeps MASS_HEAL but with 1 and 5, the figures of the Flash Heal text in the
		// third slot, so a token can stay the same while its numbers follow a different ability
		// text.
		Rows.Add (new CardsRow("PALADIN_LVL_3","Paladin","55","15","2900","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_HEAL","1","5","NONE","NONE","Heal(spell)","Recover <color=Green>9 HP</color> to all friendly creatures(3 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Flash Heal(spell)","Recover <color=Green>5 HP</color> to all friendly creatures(1 turn cooldown)","ABILITY_HEAL_Sprite","PALADIN_Sprite"));
		// Minotaur, positions 92 to 95. HALVE_HEALTH with 2 and 50 at levels 1 and 2, as the Axe
		// Slam II text.
		Rows.Add (new CardsRow("MINOTAUR_LVL_0","Minotaur","20","15","2100","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		Rows.Add (new CardsRow("MINOTAUR_LVL_1","Minotaur","20","15","2400","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","50","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		Rows.Add (new CardsRow("MINOTAUR_LVL_2","Minotaur","35","20","2700","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","50","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		// Argument 19 rises to 75 at level 3, the percentage quoted by Axe Slam III.
		Rows.Add (new CardsRow("MINOTAUR_LVL_3","Minotaur","35","20","3000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HALVE_HEALTH","2","75","NONE","NONE","Axe Slam II(spell)","Both enemy and your HP is halved. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","Blessing of Kings(passive)","<color=Green>+15 HP</color>;<color=Red>+5 ATK</color>","ABILITY_NONE_Sprite","Axe Slam III(spell)","Both enemy and your HP is reduced by 75%. Ignores <color=Blue> shields </color>. (2 turns cooldown)","ABILITY_HALVE_HEALTH_Sprite","MINOTAUR_Sprite"));
		// Skeleton King, positions 96 to 99. Argument 7 turns TRUE from level 1, and argument 3
		// jumps from 80 to 100.
		Rows.Add (new CardsRow("SKELETONKING_LVL_0","Skeleton King","80","4","2200","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		Rows.Add (new CardsRow("SKELETONKING_LVL_1","Skeleton King","100","7","2500","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		// Levels 2 and 3 name the next lower level in argument 12, SKELETONKING_LVL_1 and
		// SKELETONKING_LVL_2, with 15, matching the Immortal King text. Following these links from
		// level 3 gives value 98, then 97, whose row carries NONE, ending the chain.
		Rows.Add (new CardsRow("SKELETONKING_LVL_2","Skeleton King","100","7","2800","2","TRUE","FALSE","0","TRUE","15","SKELETONKING_LVL_1","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		// Level 3 also adds RANDOM_MIGHT with 2 and 7, the King's Will text's 2 turns and +7 ATK.
		Rows.Add (new CardsRow("SKELETONKING_LVL_3","Skeleton King","100","7","3100","3","TRUE","FALSE","0","TRUE","15","SKELETONKING_LVL_2","FALSE","0","FALSE","LEGENDARY","RANDOM_MIGHT","2","7","NONE","NONE","King's Legacy (passive)","Enemies are forced to target this creature first; <color=Red>+3 ATK</color>;<color=Green>+20 HP</color>","ABILITY_NONE_Sprite","Immortal King(passive)","15% change to revive self as lower level Skeleton King after dying;","ABILITY_NONE_Sprite","King's Will (spell)","Increase random friendly creature damage <color=Red>+7 ATK</color> (2 turns cooldown)","ABILITY_RANDOM_MIGHT_Sprite","SKELETONKING_Sprite"));
		// Shaman, positions 100 to 103. Arguments 3 to 4 stay 30 and 10 at every level; only
		// argument 5 and the later slots change.
		Rows.Add (new CardsRow("SHAMAN_LVL_0","Shaman","30","10","2300","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		// Levels 1 to 3 name BEHOLDER_LVL_2 in argument 12, with 75, 100 and 100, as the
		// Metamorphosis texts say. BEHOLDER_LVL_2 in turn names SHAMAN_LVL_3, so those two rows
		// point at each other, and repeatedly following argument 12 from either one never reaches
		// a NONE.
		Rows.Add (new CardsRow("SHAMAN_LVL_1","Shaman","30","10","2600","1","FALSE","FALSE","0","TRUE","75","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		Rows.Add (new CardsRow("SHAMAN_LVL_2","Shaman","30","10","2900","2","FALSE","FALSE","0","TRUE","100","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		// Level 3 also uses SACRAFICE with 4 and 0 and BEHOLDER_LVL_3 in argument 20, the target
		// the True form text describes.
		Rows.Add (new CardsRow("SHAMAN_LVL_3","Shaman","30","10","3200","3","FALSE","FALSE","0","TRUE","100","BEHOLDER_LVL_2","FALSE","0","FALSE","LEGENDARY","SACRAFICE","4","0","BEHOLDER_LVL_3","NONE","Metamorphosis I (passive)","75 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","Metamorphosis II (passive)","100 %  chance to revive self as Level 2 Beholder upon death.","ABILITY_NONE_Sprite","True form (spell)","Transform self into Level 3 Beholder (4 turns cooldown).","ABILITY_TRANSFORM_Sprite","SHAMAN_Sprite"));
		// Beholder, positions 104 to 107. Argument 5 reads 500 at level 0 but 2000 and 5000 at the
		// later levels.
		Rows.Add (new CardsRow("BEHOLDER_LVL_0","Beholder","18","10","500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		// INSTAKILL with 2 and 1 from level 1; argument 19 is 1 here and in the Cyclops INSTAKILL
		// rows too. Arguments 10 to 12 carry TRUE, 15 and SHAMAN_LVL_3, value 103, and level 3
		// raises the 15 to 100 as the Disguised form II text.
		Rows.Add (new CardsRow("BEHOLDER_LVL_1","Beholder","18","10","2000","1","FALSE","FALSE","0","TRUE","15","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		Rows.Add (new CardsRow("BEHOLDER_LVL_2","Beholder","18","10","5000","2","FALSE","FALSE","0","TRUE","15","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		Rows.Add (new CardsRow("BEHOLDER_LVL_3","Beholder","18","10","5000","3","FALSE","FALSE","0","TRUE","100","SHAMAN_LVL_3","FALSE","0","FALSE","LEGENDARY","INSTAKILL","2","1","NONE","NONE","Death Ray (spell)","Instantly kills random enemy (2 turns cooldown)","ABILITY_EXECUTE_Sprite","Disguised form I (passive)","15% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","Disguised form II (passive)","100% chance to Transform self into Level 3 Shaman upon death.","ABILITY_NONE_Sprite","BEHOLDER_Sprite"));
		// Blizzard, positions 108 to 111. MASS_SLOW with 2 and 2 from level 1, matching Ice
		// Storm's +2 max. cooldown and 2 turns.
		Rows.Add (new CardsRow("BLIZZARD_LVL_0","Blizzard","15","5","2400","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		Rows.Add (new CardsRow("BLIZZARD_LVL_1","Blizzard","15","5","2700","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		Rows.Add (new CardsRow("BLIZZARD_LVL_2","Blizzard","25","8","3000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		// Within this block, level 3 alone sets arguments 10 to 12, to TRUE, 100 and ICE_LVL_3, a
		// link into another creature's block.
		Rows.Add (new CardsRow("BLIZZARD_LVL_3","Blizzard","25","8","3300","3","FALSE","FALSE","0","TRUE","100","ICE_LVL_3","FALSE","0","FALSE","LEGENDARY","MASS_SLOW","2","2","NONE","NONE","Ice Storm (spell)","Ability cooldown of all enemies are permanently extended by <color=teal>+2 max. cooldown</color>  (2 turns cooldown)","ABILITY_MASS_SLOW_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Meltdown (passive)","Transform self into Level 3 Frost Lord upon death.","ABILITY_NONE_Sprite","BLIZZARD_Sprite"));
		// Balrog, positions 112 to 115, is the first MYTHICAL block.
		Rows.Add (new CardsRow("DEVIL_LVL_0","Balrog","50","18","7000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		// Levels 1 to 3 carry TRUE and 100 with TOMB_LVL_1, TOMB_LVL_2 and TOMB_LVL_3 in argument
		// 12, the Balrog Tomb levels the Armageddon texts name. From DEVIL_LVL_3, following
		// argument 12 gives TOMB_LVL_3, TOMB_LVL_2, TOMB_LVL_1, SKELETON_LVL_3, then
		// SKELETON_LVL_3 again because that row names itself, so the chain settles on a
		// self-reference rather than NONE.
		Rows.Add (new CardsRow("DEVIL_LVL_1","Balrog","50","18","9000","1","FALSE","FALSE","0","TRUE","100","TOMB_LVL_1","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		Rows.Add (new CardsRow("DEVIL_LVL_2","Balrog","50","18","11000","2","FALSE","FALSE","0","TRUE","100","TOMB_LVL_2","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		Rows.Add (new CardsRow("DEVIL_LVL_3","Balrog","50","18","12000","3","FALSE","FALSE","0","TRUE","100","TOMB_LVL_3","FALSE","0","FALSE","MYTHICAL","MASS_DMG","5","35","NONE","NONE","Armageddon I (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 1","ABILITY_ARMAGEDDON_Sprite","Armageddon II (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 2","ABILITY_ARMAGEDDON_Sprite","Armageddon III (spell) ","Deals 35 damage to all enemies (5 turns cooldown); Upon death transform self into Balrog Tomb level 3","ABILITY_ARMAGEDDON_Sprite","DEVIL_Sprite"));
		// Epoch Lord, positions 116 to 119; arguments 3 and 4 stay 80 and 25 at every level.
		Rows.Add (new CardsRow("DRAGON_LVL_0","Epoch Lord","80","25","7000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		// Each level from 1 names its own id in both argument 12 and argument 20, with SACRAFICE
		// cooldowns 7, 6, 5 and revive figures 10, 15, 20, the values the three Epoch Walker texts
		// quote. DRAGON_LVL_1, value 117, is therefore referred to from two slots of its own row.
		Rows.Add (new CardsRow("DRAGON_LVL_1","Epoch Lord","80","25","9000","1","FALSE","FALSE","0","TRUE","10","DRAGON_LVL_1","FALSE","0","FALSE","MYTHICAL","SACRAFICE","7","0","DRAGON_LVL_1","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		Rows.Add (new CardsRow("DRAGON_LVL_2","Epoch Lord","80","25","11000","2","FALSE","FALSE","0","TRUE","15","DRAGON_LVL_2","FALSE","0","FALSE","MYTHICAL","SACRAFICE","6","0","DRAGON_LVL_2","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		Rows.Add (new CardsRow("DRAGON_LVL_3","Epoch Lord","80","25","12000","3","FALSE","FALSE","0","TRUE","20","DRAGON_LVL_3","FALSE","0","FALSE","MYTHICAL","SACRAFICE","5","0","DRAGON_LVL_3","NONE","Epoch Walker I (spell)","Rebirth self restoring to full health and reseting stats (7 turns cooldown); 10% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker II (spell)","Rebirth self restoring to full health and reseting stats (6 turns cooldown); 15% change to revive self after dying","ABILITY_REBIRTH_Sprite","Epoch Walker III (spell)","Rebirth self restoring to full health and reseting stats (5 turns cooldown); 20% change to revive self after dying","ABILITY_REBIRTH_Sprite","DRAGON_Sprite"));
		// Tomb rows, positions 120 to 123, change display name by level: Skeleton Tomb, Skeleton
		// King Tomb, then Balrog Tomb twice. Levels 0 and 1 name SKELETON_LVL_3 in argument 12.
		Rows.Add (new CardsRow("TOMB_LVL_0","Skeleton Tomb","20","1","4000","0","FALSE","FALSE","0","TRUE","100","SKELETON_LVL_3","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		Rows.Add (new CardsRow("TOMB_LVL_1","Skeleton King Tomb","25","1","6000","1","FALSE","FALSE","0","TRUE","100","SKELETON_LVL_3","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","SKELETONKING_LVL_3","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// Levels 2 and 3 name the tomb one level down in argument 12, and argument 20 names
		// SKELETONKING_LVL_3, DEVIL_LVL_1 and DEVIL_LVL_2 for levels 1 to 3, so DEVIL and TOMB
		// rows reference each other in both directions.
		Rows.Add (new CardsRow("TOMB_LVL_2","Balrog Tomb","30","1","8000","2","FALSE","FALSE","0","TRUE","100","TOMB_LVL_1","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","DEVIL_LVL_1","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		Rows.Add (new CardsRow("TOMB_LVL_3","Balrog Tomb","35","1","10000","3","FALSE","FALSE","0","TRUE","100","TOMB_LVL_2","FALSE","0","FALSE","MYTHICAL","SACRAFICE","2","0","DEVIL_LVL_2","NONE","Death Circle I (spell)","Transform self into Skeleton King level 3 (2 turn cooldown); Upon death transform self into Skeleton level 3","ABILITY_REBIRTH_Sprite","Death Circle II (spell)","Transform self into Balrog level 1 (2 turns cooldown); Upon death transform self into Tomb level 1","ABILITY_REBIRTH_Sprite","Death Circle III (spell)","Transform self into Balrog level 2 (2 turns cooldown); Upon death transform self into Tomb level 2","ABILITY_REBIRTH_Sprite","TOMB_Sprite"));
		// Dummy rows, positions 124 to 127. Their ability triples reuse Hephaistos and Shadowbolt
		// texts and argument 31 reuses RAT_Sprite; nothing in this class checks that names, texts
		// or sprites are unique. Level 0 alone sets argument 7 to TRUE in this block, with 500 and
		// 1 in arguments 3 and 4.
		Rows.Add (new CardsRow("TESTCARD_LVL_0","Dummy","500","1","10","0","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_NONE_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("TESTCARD_LVL_1","Dummy","50","10","20","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_NONE_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("TESTCARD_LVL_2","Dummy","500","1","30","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_NONE_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_NONE_Sprite","RAT_Sprite"));
		Rows.Add (new CardsRow("TESTCARD_LVL_3","Dummy","500","1","40","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","COMMON","NONE","0","0","NONE","NONE","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_NONE_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_NONE_Sprite","RAT_Sprite"));
		// Angel Gabriel, positions 128 to 131. From level 1 arguments 13 and 14 are TRUE and 35,
		// matching Holy Sword's 35%.
		Rows.Add (new CardsRow("ANGEL_LVL_0","Angel Gabriel","28","10","2500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		Rows.Add (new CardsRow("ANGEL_LVL_1","Angel Gabriel","36","10","2800","1","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		Rows.Add (new CardsRow("ANGEL_LVL_2","Angel Gabriel","44","10","3100","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		// Level 3 adds RESSURECT with cooldown 7 and 0 in argument 19, as the Lay on hands text,
		// which quotes a cooldown but no amount.
		Rows.Add (new CardsRow("ANGEL_LVL_3","Angel Gabriel","44","10","3400","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","35","FALSE","LEGENDARY","RESSURECT","7","0","NONE","NONE","Holy Sword (passive)","Each attack has 35% chance to remove <color=cyan>Taunt</color> ability from enemy; <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Gift of Gabriel (passive)","Heals self for <color=Green>3HP</color> and gains <color=red>+1 ATK</color> for every ENEMY character that is healed in battle;<color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Lay on hands (spell)","Returns random dead friendly creature to play with full heath (7 turns cooldown)","ABILITY_RESSURECT_Sprite","ANGEL_Sprite"));
		// Scarlet Crusader, positions 132 to 135, with argument 5 from 8000 to 13000.
		Rows.Add (new CardsRow("SCARLET_LVL_0","Scarlet Crusader","44","11","8000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		// MASS_HEAL with 4 and 12 from level 1, the Greater Heal text's 4 turns and 12 HP.
		Rows.Add (new CardsRow("SCARLET_LVL_1","Scarlet Crusader","60","17","10000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		Rows.Add (new CardsRow("SCARLET_LVL_2","Scarlet Crusader","60","17","12000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		Rows.Add (new CardsRow("SCARLET_LVL_3","Scarlet Crusader","60","17","13000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","MASS_HEAL","4","12","NONE","NONE","Greater Heal (spell)","Recover <color=Green>12 HP</color> to all friendly creatures(4 turns cooldown); <color=Red>+6 ATK</color>;<color=Green>+16 HP</color>","ABILITY_MASS_HEAL_Sprite","Fanatism (passive)","Whenever friendly character dies gain <color=red>+3 ATK</color> ( <color=red>+5 ATK</color> if victim is Paladin, Angel Gabriel or Scarlet crusader)  also <color=teal>Greater Heal</color> receive permanent <color=teal>-1 max. cooldown</color> ","ABILITY_NONE_Sprite","Last wish (passive)","When dies, all your other friendly cards on board gain <color=red>+ 5 ATK </color> and  <color=green>+15 max. HP </color>. Also deals 5 damage to all enemies.","ABILITY_NONE_Sprite","SCARLET_Sprite"));
		// Elder Orb, positions 136 to 139: a LEGENDARY counterpart of the Dust Orb block with
		// argument 5 from 10000 to 25000, the same 1 and 1 in arguments 3 and 4, and the same
		// ESSENCE_Sprite.
		Rows.Add (new CardsRow("ESSENCE_BIG_LVL_0","Elder Orb","1","1","10000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_BIG_LVL_1","Elder Orb","1","1","15000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_BIG_LVL_2","Elder Orb","1","1","20000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("ESSENCE_BIG_LVL_3","Elder Orb","1","1","25000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		// Butcher, positions 140 to 143. Tokens named after one creature, such as BUTCHER_CONSUME,
		// DEATHKNIGHT_SIPHON, PHOENIX_SPAWN and HEPHAISTOS_BUFF, appear in their own blocks.
		Rows.Add (new CardsRow("BUTCHER_LVL_0","Butcher","60","3","9000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP;","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 5;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 50 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		// From level 1 arguments 7 and 8 are TRUE with 7 in argument 9, matching Slaughterer's
		// Taunt and 7 HP cap; level 3 adds BUTCHER_CONSUME with 3 and 0.
		Rows.Add (new CardsRow("BUTCHER_LVL_1","Butcher","60","3","11000","1","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP;","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 5;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 50 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		Rows.Add (new CardsRow("BUTCHER_LVL_2","Butcher","90","3","13000","2","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP;","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 5;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 50 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		Rows.Add (new CardsRow("BUTCHER_LVL_3","Butcher","90","3","15000","3","TRUE","TRUE","7","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","BUTCHER_CONSUME","3","0","NONE","NONE","Slaughterer (passive)","<color=cyan>Taunt</color>: Enemies are forced to target this creature first; <color=Blue>Shield</color> : Damage taken cannot exceed 7 HP;","ABILITY_NONE_Sprite","Butcher's bane (passive)","When healed, <color=Blue>Shield</color> efficiency is lowered by 5;<color=Green>+30 HP</color>","ABILITY_NONE_Sprite","Fresh meat! (spell)","Kills random friendly creature. Butcher will regain <color=cyan>Taunt</color> and victim's <color=red>ATK</color> is added to Butcher's. Also Butcher heal self for 50 <color=Green>HP</color> plus amount of victim's <color=Green>HP</color>. (3 turns cooldown)","ABILITY_BUTCHER_CONSUME_Sprite","BUTCHER_Sprite"));
		// Cerberus, positions 144 to 147; arguments 3 and 4 stay 48 and 9 at every level.
		Rows.Add (new CardsRow("CERBERUS_LVL_0","Cerberus","48","9","9000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 25 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		// Argument 8 is TRUE with 25 from level 1 while argument 7 stays FALSE, the Hellborn 25 HP
		// cap without Taunt. Level 2 adds TRUE/20 in arguments 13 and 14, and level 3 adds
		// MASS_MIGHT with 0 and 1.
		Rows.Add (new CardsRow("CERBERUS_LVL_1","Cerberus","48","9","11000","1","FALSE","TRUE","25","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 25 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		Rows.Add (new CardsRow("CERBERUS_LVL_2","Cerberus","48","9","13000","2","FALSE","TRUE","25","FALSE","0","NONE","TRUE","20","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 25 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		Rows.Add (new CardsRow("CERBERUS_LVL_3","Cerberus","48","9","15000","3","FALSE","TRUE","25","FALSE","0","NONE","TRUE","20","FALSE","MYTHICAL","MASS_MIGHT","0","1","NONE","NONE","Hellborn (passive)","Also damages the creatures next to whomever he attacks;<color=Blue>Shield</color> : Damage taken cannot exceed 25 HP","ABILITY_NONE_Sprite","Hell Bite (passive)","Each attack has 20% chance to remove <color=cyan>Taunt</color> ability from enemy","ABILITY_NONE_Sprite","Hell Roar (active)","Increase all friendly creature damage <color=Red>+1 ATK</color> (0 turns cooldown);","ABILITY_MASS_MIGHT_Sprite","CERBERUS_Sprite"));
		// Tower Guard, positions 148 to 151. Arguments 13 and 14 read FALSE and 10 at levels 0 and
		// 1, so a number can sit in argument 14 while the flag beside it is FALSE; a FALSE flag
		// here does not imply a 0 next to it.
		Rows.Add (new CardsRow("TOWERGUARD_LVL_0","Tower Guard","60","10","2500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		Rows.Add (new CardsRow("TOWERGUARD_LVL_1","Tower Guard","60","10","2800","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		// Levels 2 and 3 turn argument 13 TRUE with the same 10, and level 3 adds LOWEST_HP_DMG
		// with 4 and 30, as Hammer of Wrath.
		Rows.Add (new CardsRow("TOWERGUARD_LVL_2","Tower Guard","75","10","3100","2","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		Rows.Add (new CardsRow("TOWERGUARD_LVL_3","Tower Guard","75","10","3400","3","FALSE","FALSE","0","FALSE","0","NONE","TRUE","10","FALSE","LEGENDARY","LOWEST_HP_DMG","4","30","NONE","NONE","Tower Shield (passive)","When damaged there is 10% chance to gain  <color=Blue>Shield</color> : Damage taken cannot exceed 15 HP and <color=cyan>Taunt</color>: creatures are forced to attack this creature first and heal self for <color=Green>30 HP</color> ","ABILITY_NONE_Sprite","Shield Slam (passive)","Each attack has 10% chance to remove <color=cyan>Taunt</color> ability from enemy;<color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Hammer of Wrath (spell)","Deals <color=red>30</color> damage to enemy with lowest HP (4 turns cooldown)","ABILITY_TOWERGUARD_Sprite","TOWERGUARD_Sprite"));
		// Death Knight, positions 152 to 155. DEATHKNIGHT_SIPHON with 4 and 60 at levels 2 and 3
		// matches Siphon Soul's 4 turns and 60%; here argument 19 lines up with a percentage,
		// unlike the flat amounts in MASS_DMG rows.
		Rows.Add (new CardsRow("DEATHKNIGHT_LVL_0","Death Knight","28","27","8000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		Rows.Add (new CardsRow("DEATHKNIGHT_LVL_1","Death Knight","42","33","10000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		Rows.Add (new CardsRow("DEATHKNIGHT_LVL_2","Death Knight","42","33","12000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","DEATHKNIGHT_SIPHON","4","60","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		Rows.Add (new CardsRow("DEATHKNIGHT_LVL_3","Death Knight","42","33","13000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","DEATHKNIGHT_SIPHON","4","60","NONE","NONE","Fury IV(passive)","<color=Red>+6 ATK</color>;<color=Green>+14 HP</color>","ABILITY_NONE_Sprite","Siphon Soul(spell)","Steals 60% <color=red>ATK</color> from random enemy and give it to random friendly unit (4 turns cooldown)","ABILITY_SIPHON_Sprite","Soul Reaper (passive)","When deals deathblow to enemy heal self to for <color=Green>50 HP</color> and reduce cooldown on <i><color=orange>Siphon Soul</color></i> to 0.","ABILITY_NONE_Sprite","DEATHKNIGHT_Sprite"));
		// Phoenix, positions 156 to 159, is the first PRIMAL block, with argument 5 from 40000 to
		// 100000.
		Rows.Add (new CardsRow("PHOENIX_LVL_0","Phoenix","70","35","40000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		// Levels 1 and 2 set argument 10 TRUE with 0 and NONE beside it, so a TRUE in argument 10
		// does not come with a row id in argument 12 in every row.
		Rows.Add (new CardsRow("PHOENIX_LVL_1","Phoenix","70","35","60000","1","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		Rows.Add (new CardsRow("PHOENIX_LVL_2","Phoenix","70","35","80000","2","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","PRIMAL","PHOENIX_SPAWN","3","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		// Level 3 sets TRUE, 100 and PHOENIX_LVL_2; following argument 12 from here reaches value
		// 158, whose row holds NONE.
		Rows.Add (new CardsRow("PHOENIX_LVL_3","Phoenix","70","35","100000","3","FALSE","FALSE","0","TRUE","100","PHOENIX_LVL_2","FALSE","0","FALSE","PRIMAL","PHOENIX_SPAWN","3","0","NONE","NONE","Ashes to ashes (passive)","Whenever Phoenix is damaged attacker suffers 50% of the damage delt.","ABILITY_NONE_Sprite","Restless flames (spell)","Your dead creatures are replaced with Level 3 Flaming Skulls (3 turn cooldown)","ABILITY_PHOENIX_Sprite","Rebirh (passive)","Revive self as a lower level Phoenix upon death","ABILITY_NONE_Sprite","PHOENIX_Sprite"));
		// Guardian Orb, positions 160 to 163, MYTHICAL yet reusing the Dust Orb's first text and
		// ESSENCE_Sprite. RESSURECT with 3 and 0 appears from level 2.
		Rows.Add (new CardsRow("GUARDIAN_LVL_0","Guardian Orb","5","1","11000","0","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (3 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 50% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("GUARDIAN_LVL_1","Guardian Orb","5","1","15000","1","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (3 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 50% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		Rows.Add (new CardsRow("GUARDIAN_LVL_2","Guardian Orb","5","1","20000","2","FALSE","FALSE","0","TRUE","0","NONE","FALSE","0","FALSE","MYTHICAL","RESSURECT","3","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (3 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 50% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		// Argument 10 is TRUE at every level of this block, with 0 beside it until this row sets
		// 100; argument 12 stays NONE throughout. GUARDIAN_LVL_3, value 163, is the name
		// TREASURE_GOBLIN_LVL_3 places in argument 12.
		Rows.Add (new CardsRow("GUARDIAN_LVL_3","Guardian Orb","5","1","25000","3","FALSE","FALSE","0","TRUE","100","NONE","FALSE","0","FALSE","MYTHICAL","RESSURECT","3","0","NONE","NONE","Bigger(passive)","Gives a lot of Dust! Usefull only for Disenchantment only!","ABILITY_NONE_Sprite","Resurrect (spell)","Returns random dead friendly creature to play with full heath (3 turns cooldown)","ABILITY_RESSURECT_Sprite","Orb Enhanced (passive)","Upon death revive self as a 50% stronger version of random Level 3 <color=Red>Mythical</color>, <color=Orange>Legendary</color> or <color=Purple>Epic</color> creature.","ABILITY_NONE_Sprite","ESSENCE_Sprite"));
		// Hephaistos, positions 164 to 167: arguments 3 and 4 are 1 at every level while argument
		// 5 runs 50000 to 110000.
		Rows.Add (new CardsRow("HEPHAISTOS_LVL_0","Hephaistos","1","1","50000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Godly Plate of the Whale(passive)","<color=green>40-55% HP</color> of all your creatures you have in deck are added to Hephaistos HP at the start of the battle.","ABILITY_NONE_Sprite","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_HEPHAISTOS_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","HEPHAISTOS_Sprite"));
		Rows.Add (new CardsRow("HEPHAISTOS_LVL_1","Hephaistos","1","1","70000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Godly Plate of the Whale(passive)","<color=green>40-55% HP</color> of all your creatures you have in deck are added to Hephaistos HP at the start of the battle.","ABILITY_NONE_Sprite","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_HEPHAISTOS_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","HEPHAISTOS_Sprite"));
		// HEPHAISTOS_BUFF with 3 and 0 from level 2, the Hephaistos Masterpiece text's 3 turn
		// cooldown.
		Rows.Add (new CardsRow("HEPHAISTOS_LVL_2","Hephaistos","1","1","90000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","HEPHAISTOS_BUFF","3","0","NONE","NONE","Godly Plate of the Whale(passive)","<color=green>40-55% HP</color> of all your creatures you have in deck are added to Hephaistos HP at the start of the battle.","ABILITY_NONE_Sprite","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_HEPHAISTOS_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","HEPHAISTOS_Sprite"));
		Rows.Add (new CardsRow("HEPHAISTOS_LVL_3","Hephaistos","1","1","110000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","HEPHAISTOS_BUFF","3","0","NONE","NONE","Godly Plate of the Whale(passive)","<color=green>40-55% HP</color> of all your creatures you have in deck are added to Hephaistos HP at the start of the battle.","ABILITY_NONE_Sprite","Hephaistos Masterpiece(spell)","Random friendly creature will gain one of the following buffs:;<color=green>+40-70 max. HP</color> or  <color=red>+15-25ATK</color> or <color=Blue>15-25 Shield</color> (3 turn cooldown)","ABILITY_HEPHAISTOS_Sprite","Obsidian Ring of the Zodiac(passive)","<color=red>15-25% ATK</color> of all your creatures you have in deck are added to Hephaistos ATK at the start of the battle.","ABILITY_NONE_Sprite","HEPHAISTOS_Sprite"));
		// Skeleton Mage, positions 168 to 171, an EPIC block placed after PRIMAL ones: position in
		// the table follows the enum, not argument 16. Argument 31 is SKELETONMAGE_Sprite without
		// the underscore of the id prefix, so a sprite name cannot be built from the id by string
		// rules alone.
		Rows.Add (new CardsRow("SKELETON_MAGE_LVL_0","Skeleton Mage","17","10","450","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_FIREBOLT_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETONMAGE_Sprite"));
		Rows.Add (new CardsRow("SKELETON_MAGE_LVL_1","Skeleton Mage","17","10","470","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","RANDOM_DMG","2","24","NONE","NONE","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_FIREBOLT_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETONMAGE_Sprite"));
		Rows.Add (new CardsRow("SKELETON_MAGE_LVL_2","Skeleton Mage","25","10","490","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","RANDOM_DMG","2","24","NONE","NONE","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_FIREBOLT_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETONMAGE_Sprite"));
		// RANDOM_DMG with 2 and 24 from level 1, and level 3 names itself in argument 12 with 20,
		// as the Will of Forsaken text's 20%.
		Rows.Add (new CardsRow("SKELETON_MAGE_LVL_3","Skeleton Mage","25","10","510","3","FALSE","FALSE","0","TRUE","20","SKELETON_MAGE_LVL_3","FALSE","0","FALSE","EPIC","RANDOM_DMG","2","24","NONE","NONE","Shadowbolt(spell)","Deals <color=red>24 damage</color> to random enemy (2 turns cooldown)","ABILITY_FIREBOLT_Sprite","Endurance IV(passive)"," <color=Green>+8 HP</color>","ABILITY_NONE_Sprite","Will of Forsaken(passive)","20% chance to revive self after dying","ABILITY_NONE_Sprite","SKELETONMAGE_Sprite"));
		// Cyclops, positions 172 to 175; argument 4 reads 21 at level 0 and 24 afterward.
		Rows.Add (new CardsRow("CYCLOPS_LVL_0","Cyclops","18","21","2500","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Horn Strike (spell)","Instantly kills random enemy (5 turns cooldown)","ABILITY_EXECUTE_Sprite","Unstoppable(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","CYCLOPS_Sprite"));
		Rows.Add (new CardsRow("CYCLOPS_LVL_1","Cyclops","28","24","2800","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Horn Strike (spell)","Instantly kills random enemy (5 turns cooldown)","ABILITY_EXECUTE_Sprite","Unstoppable(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","CYCLOPS_Sprite"));
		Rows.Add (new CardsRow("CYCLOPS_LVL_2","Cyclops","28","24","3100","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","INSTAKILL","5","1","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Horn Strike (spell)","Instantly kills random enemy (5 turns cooldown)","ABILITY_EXECUTE_Sprite","Unstoppable(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","CYCLOPS_Sprite"));
		// INSTAKILL with 5 and 1 at levels 2 and 3, and level 3 sets argument 15 to TRUE beside
		// the Unstoppable text about ignoring Shield; Golden Dragon level 3 sets the same argument
		// beside Golden Claws.
		Rows.Add (new CardsRow("CYCLOPS_LVL_3","Cyclops","28","24","3400","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","TRUE","LEGENDARY","INSTAKILL","5","1","NONE","NONE","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Horn Strike (spell)","Instantly kills random enemy (5 turns cooldown)","ABILITY_EXECUTE_Sprite","Unstoppable(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","CYCLOPS_Sprite"));
		// Golden Dragon, positions 176 to 179, with argument 5 from 60000 to 120000 and MASS_HEAL
		// with 0 and 20 from level 1.
		Rows.Add (new CardsRow("GOLDEN_DRAGON_LVL_0","Golden Dragon","18","15","60000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","NONE","0","0","NONE","NONE","Golden Breath(spell)","All friendly creatures are healed for  <color=Green>20 HP</color> (0 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Golden Skin(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Golden Claws(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","GOLDENDRAGON_Sprite"));
		Rows.Add (new CardsRow("GOLDEN_DRAGON_LVL_1","Golden Dragon","18","15","80000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","MASS_HEAL","0","20","NONE","NONE","Golden Breath(spell)","All friendly creatures are healed for  <color=Green>20 HP</color> (0 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Golden Skin(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Golden Claws(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","GOLDENDRAGON_Sprite"));
		// Argument 8 turns TRUE with 6 from level 2, the cap quoted by Golden Skin.
		Rows.Add (new CardsRow("GOLDEN_DRAGON_LVL_2","Golden Dragon","18","15","100000","2","FALSE","TRUE","6","FALSE","0","NONE","FALSE","0","FALSE","PRIMAL","MASS_HEAL","0","20","NONE","NONE","Golden Breath(spell)","All friendly creatures are healed for  <color=Green>20 HP</color> (0 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Golden Skin(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Golden Claws(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","GOLDENDRAGON_Sprite"));
		Rows.Add (new CardsRow("GOLDEN_DRAGON_LVL_3","Golden Dragon","18","15","120000","3","FALSE","TRUE","6","FALSE","0","NONE","FALSE","0","TRUE","PRIMAL","MASS_HEAL","0","20","NONE","NONE","Golden Breath(spell)","All friendly creatures are healed for  <color=Green>20 HP</color> (0 turn cooldown)","ABILITY_MASS_HEAL_Sprite","Golden Skin(passive)"," <color=Blue>Shield</color> : Damage taken cannot exceed 6 HP","ABILITY_NONE_Sprite","Golden Claws(passive)","Ignores enemy <color=Blue>Shield</color>.","ABILITY_NONE_Sprite","GOLDENDRAGON_Sprite"));
		// T-2000, positions 180 to 183: argument 7 is TRUE at all four levels and argument 3 runs
		// 175, 225, 275, 275, steps of 50 up to level 2 as the Upgrade texts quote. The T-400
		// texts name this display name, not the id ROBOT, so renaming either changes text only and
		// breaks no lookup.
		Rows.Add (new CardsRow("ROBOT_LVL_0","T-2000","175","7","8000","0","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Replicate(spell)","Chooses random enemy card and copy it's active ability if it has any.","ABILITY_REPLICATE_Sprite","ROBOT_Sprite"));
		Rows.Add (new CardsRow("ROBOT_LVL_1","T-2000","225","7","10000","1","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Replicate(spell)","Chooses random enemy card and copy it's active ability if it has any.","ABILITY_REPLICATE_Sprite","ROBOT_Sprite"));
		Rows.Add (new CardsRow("ROBOT_LVL_2","T-2000","275","7","12000","2","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Replicate(spell)","Chooses random enemy card and copy it's active ability if it has any.","ABILITY_REPLICATE_Sprite","ROBOT_Sprite"));
		// REPLICATE appears at level 3 with 0 and 0 in arguments 18 and 19.
		Rows.Add (new CardsRow("ROBOT_LVL_3","T-2000","275","7","13000","3","TRUE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","REPLICATE","0","0","NONE","NONE","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Upgrade(passive)"," <color=Green>+50 HP</color>","ABILITY_NONE_Sprite","Replicate(spell)","Chooses random enemy card and copy it's active ability if it has any.","ABILITY_REPLICATE_Sprite","ROBOT_Sprite"));
		// Reptile, positions 184 to 187: HEAL with 0 and 10 from level 1, as Regeneration II. Its
		// texts contain <color=\"orange\">, where \" inside the C# literal puts a plain double
		// quote into the string.
		Rows.Add (new CardsRow("LIZZARD_LVL_0","Reptile","50","11","3000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","NONE","0","0","NONE","NONE","Regeneration II(spell)","Heal self for  <color=Green>10 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Camouflage(passive)","If Reptile is the only <color=\"orange\">Legendary</color> card on the board:;Deals double damage and ignores <color=Blue>Shield</color>,also all damage taken is lowered by half.","ABILITY_NONE_Sprite","LIZZARD_Sprite"));
		Rows.Add (new CardsRow("LIZZARD_LVL_1","Reptile","50","11","3500","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HEAL","0","10","NONE","NONE","Regeneration II(spell)","Heal self for  <color=Green>10 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Camouflage(passive)","If Reptile is the only <color=\"orange\">Legendary</color> card on the board:;Deals double damage and ignores <color=Blue>Shield</color>,also all damage taken is lowered by half.","ABILITY_NONE_Sprite","LIZZARD_Sprite"));
		Rows.Add (new CardsRow("LIZZARD_LVL_2","Reptile","50","11","4000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HEAL","0","10","NONE","NONE","Regeneration II(spell)","Heal self for  <color=Green>10 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Camouflage(passive)","If Reptile is the only <color=\"orange\">Legendary</color> card on the board:;Deals double damage and ignores <color=Blue>Shield</color>,also all damage taken is lowered by half.","ABILITY_NONE_Sprite","LIZZARD_Sprite"));
		Rows.Add (new CardsRow("LIZZARD_LVL_3","Reptile","50","11","4500","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","LEGENDARY","HEAL","0","10","NONE","NONE","Regeneration II(spell)","Heal self for  <color=Green>10 HP</color> (0 turn cooldown)","ABILITY_HEAL_Sprite","Fury III(passive)"," <color=Red>+3 ATK</color>;<color=Green>+10 HP</color>","ABILITY_NONE_Sprite","Camouflage(passive)","If Reptile is the only <color=\"orange\">Legendary</color> card on the board:;Deals double damage and ignores <color=Blue>Shield</color>,also all damage taken is lowered by half.","ABILITY_NONE_Sprite","LIZZARD_Sprite"));
		// Treasure Goblin, positions 188 to 191; argument 4 reads 6 at level 0 and 9 afterward.
		Rows.Add (new CardsRow("TREASURE_GOBLIN_LVL_0","Treasure Goblin","35","6","450","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Hoarder Frenzy(passive)","Treasure Goblin deal triple damage to <color=\"orange\">Legendary</color> and <color=\"red\">Mythical</color> cards.","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Loot Drop(passive)","There is 3% chance upon death to transform into a Level 3 <color=\"red\">Guardian Orb</color>","ABILITY_NONE_Sprite","TREASUREGOBLIN_Sprite"));
		Rows.Add (new CardsRow("TREASURE_GOBLIN_LVL_1","Treasure Goblin","35","9","470","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Hoarder Frenzy(passive)","Treasure Goblin deal triple damage to <color=\"orange\">Legendary</color> and <color=\"red\">Mythical</color> cards.","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Loot Drop(passive)","There is 3% chance upon death to transform into a Level 3 <color=\"red\">Guardian Orb</color>","ABILITY_NONE_Sprite","TREASUREGOBLIN_Sprite"));
		Rows.Add (new CardsRow("TREASURE_GOBLIN_LVL_2","Treasure Goblin","35","9","490","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Hoarder Frenzy(passive)","Treasure Goblin deal triple damage to <color=\"orange\">Legendary</color> and <color=\"red\">Mythical</color> cards.","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Loot Drop(passive)","There is 3% chance upon death to transform into a Level 3 <color=\"red\">Guardian Orb</color>","ABILITY_NONE_Sprite","TREASUREGOBLIN_Sprite"));
		// Level 3 sets TRUE, 3 and GUARDIAN_LVL_3 in arguments 10 to 12, the 3% Loot Drop text,
		// linking to row 163 in the Guardian Orb block.
		Rows.Add (new CardsRow("TREASURE_GOBLIN_LVL_3","Treasure Goblin","35","9","510","3","FALSE","FALSE","0","TRUE","3","GUARDIAN_LVL_3","FALSE","0","FALSE","EPIC","NONE","0","0","NONE","NONE","Hoarder Frenzy(passive)","Treasure Goblin deal triple damage to <color=\"orange\">Legendary</color> and <color=\"red\">Mythical</color> cards.","ABILITY_NONE_Sprite","Rabbies III(passive)"," <color=Red>+3 ATK</color>","ABILITY_NONE_Sprite","Loot Drop(passive)","There is 3% chance upon death to transform into a Level 3 <color=\"red\">Guardian Orb</color>","ABILITY_NONE_Sprite","TREASUREGOBLIN_Sprite"));
		// T-400, the last block, positions 192 to 195. This is the final group of Rows.Add calls;
		// the number of calls, 196, has to equal the number of enum members so that IRONMAN_LVL_3,
		// value 195, indexes the last row.
		Rows.Add (new CardsRow("IRONMAN_LVL_0","T-400","20","15","8000","0","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Iron Bro(passive)","If there is also friendly <color=\"red\">T-2000</color> in battle, all damage taken is redirected to <color=\"red\">T-2000</color>.","ABILITY_NONE_Sprite","Laser(active)","Deals <color=\"red\">25 damage</color> to the enemy with lowest HP takes(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","IRONMAN_Sprite"));
		Rows.Add (new CardsRow("IRONMAN_LVL_1","T-400","35","15","10000","1","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Iron Bro(passive)","If there is also friendly <color=\"red\">T-2000</color> in battle, all damage taken is redirected to <color=\"red\">T-2000</color>.","ABILITY_NONE_Sprite","Laser(active)","Deals <color=\"red\">25 damage</color> to the enemy with lowest HP takes(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","IRONMAN_Sprite"));
		Rows.Add (new CardsRow("IRONMAN_LVL_2","T-400","35","15","12000","2","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","NONE","0","0","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Iron Bro(passive)","If there is also friendly <color=\"red\">T-2000</color> in battle, all damage taken is redirected to <color=\"red\">T-2000</color>.","ABILITY_NONE_Sprite","Laser(active)","Deals <color=\"red\">25 damage</color> to the enemy with lowest HP takes(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","IRONMAN_Sprite"));
		// LOWEST_HP_DMG with 0 and 25 at level 3 matches the Laser text's 0 turn cooldown and 25
		// damage.
		Rows.Add (new CardsRow("IRONMAN_LVL_3","T-400","35","15","13000","3","FALSE","FALSE","0","FALSE","0","NONE","FALSE","0","FALSE","MYTHICAL","LOWEST_HP_DMG","0","25","NONE","NONE","Endurance VI(passive)"," <color=Green>+15 HP</color>","ABILITY_NONE_Sprite","Iron Bro(passive)","If there is also friendly <color=\"red\">T-2000</color> in battle, all damage taken is redirected to <color=\"red\">T-2000</color>.","ABILITY_NONE_Sprite","Laser(active)","Deals <color=\"red\">25 damage</color> to the enemy with lowest HP takes(0 turn cooldown)","ABILITY_LOWEST_HP_DMG_Sprite","IRONMAN_Sprite"));
	}
	/// <summary>
	/// Holder for the single Cards object. Its static field is set by the type initializer, which
	/// the CLR runs once before the field is first read, so concurrent first calls to Instance
	/// still see one table and the long constructor runs once. Being nested, it can call the
	/// private constructor of Cards; being private, no other type can reach it.
	/// </summary>
	private class NestedCards{
		/// <summary>
		/// readonly, so the reference can never be swapped for another Cards after initialization;
		/// the table's contents, Rows and rowNames, stay mutable.
		/// </summary>
		internal static readonly Cards instance = new Cards();
	}
	/// <summary>
	/// Entry point for all callers. Each read returns the same object; reaching NestedCards can
	/// trigger building all 196 rows, so the first use pays that setup cost.
	/// </summary>
	public static Cards Instance
	{
		get { return NestedCards.instance; }
	}

	/// <summary>
	/// Resolves a name to a row through the enum: Enum.Parse turns the text into a rowIds value and
	/// its integer is the Rows index. "SLIME_LVL_3" parses to value 15 and returns the sixteenth
	/// row. Parsing is case-sensitive, so "slime_lvl_3" fails; a numeric string such as "15" parses
	/// to the same member. On a caught failure it logs through UnityEngine.Debug.LogError and
	/// returns null, so callers must check for null.
	/// </summary>
	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		// Starts null so that a caught failure falls through to returning null.
		IGoogle2uRow t_row = null;
		try {
			// Enum.Parse returns a boxed rowIds, which the cast unboxes to its int value. Null
			// input throws ArgumentNullException, and out-of-range numeric text such as "500"
			// parses but makes the list indexer throw ArgumentOutOfRangeException; both derive
			// from ArgumentException, so the catch below takes them as well.
			t_row = this.Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
		} catch(ArgumentException)	{
			// Logs the rejected text with the enum name. A table value such as "NONE" ends up
			// here, since NONE is not a rowIds member, and the caller gets null plus one error
			// line. For null input the concatenation yields just the message, because C# treats a
			// null string operand as empty.
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); 
		}
		// The row found, or null after a logged failure.
		return t_row;
	}

	/// <summary>
	/// Takes the enum directly and skips parsing: the member's int value is the Rows index, so
	/// GetGenRow(rowIds.DRAGON_LVL_3) returns row 119. Every declared member lands inside the list,
	/// because the enum and the constructor both hold 196 entries in the same order. Returning
	/// IGoogle2uRow lets callers that only know the IGoogle2uDB interface use it.
	/// </summary>
	public IGoogle2uRow GetGenRow(rowIds in_RowID)
	{
		IGoogle2uRow t_row = null;
		try {
			// The result depends entirely on the enum-to-Rows alignment kept by the constructor;
			// no name check is made on the row returned.
			t_row = this.Rows[(int)in_RowID];
		} catch(KeyNotFoundException e)	{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return t_row;
	}

	/// <summary>
	/// Same lookup as the enum overload of GetGenRow but typed as Google2u.CardsRow, so callers
	/// reach row-specific members without a cast. GetRow(rowIds.SHAMAN_LVL_3) evaluates Rows[103].
	/// </summary>
	public Google2u.CardsRow GetRow(rowIds in_RowID) {

		Google2u.CardsRow t_row = null;
		try {
			t_row = this.Rows[(int)in_RowID];
		} catch(KeyNotFoundException e)	{
			UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return t_row;
	}

	/// <summary>
	/// String form returning the concrete type: parses the name with Enum.Parse, casts to int and
	/// indexes Rows, like the string GetGenRow. GetRow("TOMB_LVL_1") gives value 121 and the
	/// Skeleton King Tomb row; names taken from argument 12, 20 or 21 of other rows resolve the
	/// same way, while "NONE" ends in a logged error and null.
	/// </summary>
	public Google2u.CardsRow GetRow(string in_RowString) {

		Google2u.CardsRow t_row = null;
		try {
			// Enum.Parse also accepts whitespace around the name, and a comma-separated list such
			// as "RAT_LVL_0, RAT_LVL_1" is combined by bitwise OR, 8 | 9 = 9, giving RAT_LVL_1
			// instead of failing.
			t_row = this.Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
		} catch(ArgumentException)	{
			// Same message as the string GetGenRow, so the log line alone does not tell which of
			// the two overloads rejected the name.
			UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		// Null on a caught failure, the concrete row otherwise.
		return t_row;
	}
}
}
