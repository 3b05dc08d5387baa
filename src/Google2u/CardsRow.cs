/*
 * Holds one row of card data as typed fields, filled from 30 text cells and readable again as
 * text. The constructor parses each cell into a string, int, float or bool field, logs any cell
 * that fails to parse and moves on. Three readers return the values as strings: by column index
 * (directly or through the indexer), by column name, or all at once as a labelled string. The
 * index cases, the name cases and the ToString order all follow the same field order, from Name at
 * 0 to Portrait_Image at 29.
 */
using System.Globalization;
using UnityEngine;
using System;

namespace Google2u {
 /// <summary>
 /// Unity's serializer can store this row because the type is marked serializable and every data
 /// field is public. The fields are plain public fields, so any code holding a row can overwrite
 /// them after construction.
 /// </summary>
 [System.Serializable]
	  public class CardsRow : IGoogle2uRow {

				/// <summary>
				/// Each string field holds its cell with leading and trailing white space removed
				/// by the constructor.
				/// </summary>
				public string _Name;
			
				public int _Health_max;
			
				public int _Damage;
			
				public int _DustPrice;
			
				public int _Level;
			
				/// <summary>
				/// Bool fields hold false unless their cell parsed as true.
				/// </summary>
				public bool _Taunt;
			
				public bool _Shield;
			
				public int _Shield_amount;
			
				public bool _Rebirth;
			
				/// <summary>
				/// Stored exactly as parsed, with no clamping, so a cell of 1.5 is stored as 1.5.
				/// </summary>
				public float _Rebirth_chance;
			
				public string _Rebirth_to;
			
				public bool _Shield_breaker;
			
				public float _Shield_breaker_amount;
			
				public bool _Shield_penetrator;
			
				public string _Rarity;
			
				public string _Ability_ID;
			
				public int _AbilityCounter_max;
			
				public int _AbilityPower;
			
				public string _TransformSelf;
			
				public string _TransformEnemy;
			
				public string _Level1_Title;
			
				public string _Level1_Desc;
			
				public string _Level1_Image;
			
				public string _Level2_Title;
			
				public string _Level2_Desc;
			
				public string _Level2_Image;
			
				public string _Level3_Title;
			
				public string _Level3_Desc;
			
				public string _Level3_Image;
			
				public string _Portrait_Image;
			
			/// <summary>
			/// Every argument arrives as raw cell text. Each typed field is parsed on its own, so
			/// one bad cell never stops the others from being set. A string argument passed as null
			/// throws a NullReferenceException at its Trim call, and the fields after it are left
			/// unset.
			/// </summary>
			public CardsRow (string __ID, string __Name, string __Health_max, string __Damage, string __DustPrice, string __Level, string __Taunt, string __Shield, string __Shield_amount, string __Rebirth, string __Rebirth_chance, string __Rebirth_to, string __Shield_breaker, string __Shield_breaker_amount, string __Shield_penetrator, string __Rarity, string __Ability_ID, string __AbilityCounter_max, string __AbilityPower, string __TransformSelf, string __TransformEnemy, string __Level1_Title, string __Level1_Desc, string __Level1_Image, string __Level2_Title, string __Level2_Desc, string __Level2_Image, string __Level3_Title, string __Level3_Desc, string __Level3_Image, string __Portrait_Image)
			{
						// The name is trimmed like the other text fields, so a cell of "  Goblin "
						// becomes "Goblin".
						_Name = __Name.Trim();
		
						int outInt_Health_max;
						// NumberStyles.Any with the invariant culture lets thousands separators,
						// signs, parentheses and exponents through. Some examples: "1,200" gives
						// 1200, "(5)" gives -5, and "12.0" gives 12 because its fraction is zero.
						// "12.5" or an empty cell fails.
						if (Int32.TryParse(__Health_max, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_Health_max)) {
							_Health_max = outInt_Health_max;
              }
              else {
                // A failed parse only logs. The field keeps its default, so a cell "abc" leaves
                // max health at 0 and construction still succeeds.
                Debug.LogError("Failed To Convert _Health_max string: " + __Health_max + " to int");
              }
	
						int outInt_Damage;
						if (Int32.TryParse(__Damage, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_Damage)) {
							_Damage = outInt_Damage;
              }
              else {
                Debug.LogError("Failed To Convert _Damage string: " + __Damage + " to int");
              }
	
						int outInt_DustPrice;
						if (Int32.TryParse(__DustPrice, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_DustPrice)) {
							_DustPrice = outInt_DustPrice;
              }
              else {
                Debug.LogError("Failed To Convert _DustPrice string: " + __DustPrice + " to int");
              }
	
						int outInt_Level;
						if (Int32.TryParse(__Level, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_Level)) {
							_Level = outInt_Level;
              }
              else {
                Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
              }
	
						bool outBool_Taunt;
						// Boolean.TryParse takes only "true" or "false", in any letter case and
						// with optional surrounding spaces. A cell of "1", "yes" or an empty cell
						// fails, logs, and leaves the field false.
						if (Boolean.TryParse(__Taunt, out outBool_Taunt)) {
							_Taunt = outBool_Taunt;
              }
              else {
                Debug.LogError("Failed To Convert _Taunt string: " + __Taunt + " to bool");
              }
	
						bool outBool_Shield;
						if (Boolean.TryParse(__Shield, out outBool_Shield)) {
							_Shield = outBool_Shield;
              }
              else {
                Debug.LogError("Failed To Convert _Shield string: " + __Shield + " to bool");
              }
	
						int outInt_Shield_amount;
						if (Int32.TryParse(__Shield_amount, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_Shield_amount)) {
							_Shield_amount = outInt_Shield_amount;
              }
              else {
                Debug.LogError("Failed To Convert _Shield_amount string: " + __Shield_amount + " to int");
              }
	
						bool outBool_Rebirth;
						if (Boolean.TryParse(__Rebirth, out outBool_Rebirth)) {
							_Rebirth = outBool_Rebirth;
              }
              else {
                Debug.LogError("Failed To Convert _Rebirth string: " + __Rebirth + " to bool");
              }
	
						float outFloat_Rebirth_chance;
						// The invariant culture uses '.' as the decimal mark and allows ',' as a
						// thousands separator. So "0.25" gives 0.25, but "0,25" gives 25 rather
						// than a fraction.
						if (float.TryParse(__Rebirth_chance, NumberStyles.Any, CultureInfo.InvariantCulture, out outFloat_Rebirth_chance)) {
							_Rebirth_chance = outFloat_Rebirth_chance;
              }
              else {
                Debug.LogError("Failed To Convert _Rebirth_chance string: " + __Rebirth_chance + " to float");
              }
				
		// Text fields like this one are copied after trimming without any check, so an empty cell
		// gives an empty string.
		_Rebirth_to = __Rebirth_to.Trim();
		
						bool outBool_Shield_breaker;
						if (Boolean.TryParse(__Shield_breaker, out outBool_Shield_breaker)) {
							_Shield_breaker = outBool_Shield_breaker;
              }
              else {
                Debug.LogError("Failed To Convert _Shield_breaker string: " + __Shield_breaker + " to bool");
              }
	
						float outFloat_Shield_breaker_amount;
						if (float.TryParse(__Shield_breaker_amount, NumberStyles.Any, CultureInfo.InvariantCulture, out outFloat_Shield_breaker_amount)) {
							_Shield_breaker_amount = outFloat_Shield_breaker_amount;
              }
              else {
                Debug.LogError("Failed To Convert _Shield_breaker_amount string: " + __Shield_breaker_amount + " to float");
              }
	
						bool outBool_Shield_penetrator;
						if (Boolean.TryParse(__Shield_penetrator, out outBool_Shield_penetrator)) {
							_Shield_penetrator = outBool_Shield_penetrator;
              }
              else {
                Debug.LogError("Failed To Convert _Shield_penetrator string: " + __Shield_penetrator + " to bool");
              }
				
		_Rarity = __Rarity.Trim();
		
		_Ability_ID = __Ability_ID.Trim();
		
						// A failed parse leaves this counter at 0.
						int outInt_AbilityCounter_max;
						if (Int32.TryParse(__AbilityCounter_max, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_AbilityCounter_max)) {
							_AbilityCounter_max = outInt_AbilityCounter_max;
              }
              else {
                Debug.LogError("Failed To Convert _AbilityCounter_max string: " + __AbilityCounter_max + " to int");
              }
	
						int outInt_AbilityPower;
						if (Int32.TryParse(__AbilityPower, NumberStyles.Any, CultureInfo.InvariantCulture, out outInt_AbilityPower)) {
							_AbilityPower = outInt_AbilityPower;
              }
              else {
                Debug.LogError("Failed To Convert _AbilityPower string: " + __AbilityPower + " to int");
              }
				
		_TransformSelf = __TransformSelf.Trim();
		
		_TransformEnemy = __TransformEnemy.Trim();
		
		_Level1_Title = __Level1_Title.Trim();
		
		_Level1_Desc = __Level1_Desc.Trim();
		
		_Level1_Image = __Level1_Image.Trim();
		
		_Level2_Title = __Level2_Title.Trim();
		
		_Level2_Desc = __Level2_Desc.Trim();
		
		_Level2_Image = __Level2_Image.Trim();
		
		_Level3_Title = __Level3_Title.Trim();
		
		_Level3_Desc = __Level3_Desc.Trim();
		
		_Level3_Image = __Level3_Image.Trim();
		
		_Portrait_Image = __Portrait_Image.Trim();
		}


			/// <summary>
			/// Reports 30 columns, matching the index cases 0 through 29 in GetStringDataByIndex.
			/// This count must be kept in step with those cases if a field is added or removed.
			/// </summary>
			public int Length {
				get {
					return 30;
				}
			}
				
			/// <summary>
			/// A read-only view that hands the index straight to GetStringDataByIndex, so it
			/// behaves the same on out-of-range input.
			/// </summary>
			public string this [int i] {
				get { 
					return GetStringDataByIndex(i);
				}
			}
				
			/// <summary>
			/// Turns a zero-based column index into that field's text.
			/// </summary>
			public string GetStringDataByIndex(int index)
			{
				// Starting with an empty string means a negative index or one of 30 or more
				// returns "" instead of throwing.
				var ret = string.Empty;

				// The case order here must match both Length and the name mapping in
				// GetStringData.
				switch(index)
				{
				    	case 0:
							ret = 	_Name.ToString();
						break;	
			
				    	case 1:
							// Numbers are formatted with the current culture by the parameterless
							// ToString. The text may therefore differ from the original cell, for
							// example 1200 comes back as "1200" and not "1,200".
							ret = 	_Health_max.ToString();
						break;	
			
				    	case 2:
							ret = 	_Damage.ToString();
						break;	
			
				    	case 3:
							ret = 	_DustPrice.ToString();
						break;	
			
				    	case 4:
							ret = 	_Level.ToString();
						break;	
			
				    	case 5:
							// Bools come back as "True" or "False" with a leading capital,
							// whatever case the cell used.
							ret = 	_Taunt.ToString();
						break;	
			
				    	case 6:
							ret = 	_Shield.ToString();
						break;	
			
				    	case 7:
							ret = 	_Shield_amount.ToString();
						break;	
			
				    	case 8:
							ret = 	_Rebirth.ToString();
						break;	
			
				    	case 9:
							// Under a culture that uses ',' as its decimal mark, 0.25 is returned
							// as "0,25". Parsing that text again with the invariant culture would
							// give 25.
							ret = 	_Rebirth_chance.ToString();
						break;	
			
				    	case 10:
							ret = 	_Rebirth_to.ToString();
						break;	
			
				    	case 11:
							ret = 	_Shield_breaker.ToString();
						break;	
			
				    	case 12:
							ret = 	_Shield_breaker_amount.ToString();
						break;	
			
				    	case 13:
							ret = 	_Shield_penetrator.ToString();
						break;	
			
				    	case 14:
							ret = 	_Rarity.ToString();
						break;	
			
				    	case 15:
							ret = 	_Ability_ID.ToString();
						break;	
			
				    	case 16:
							ret = 	_AbilityCounter_max.ToString();
						break;	
			
				    	case 17:
							ret = 	_AbilityPower.ToString();
						break;	
			
				    	case 18:
							ret = 	_TransformSelf.ToString();
						break;	
			
				    	case 19:
							ret = 	_TransformEnemy.ToString();
						break;	
			
				    	case 20:
							ret = 	_Level1_Title.ToString();
						break;	
			
				    	case 21:
							ret = 	_Level1_Desc.ToString();
						break;	
			
				    	case 22:
							ret = 	_Level1_Image.ToString();
						break;	
			
				    	case 23:
							ret = 	_Level2_Title.ToString();
						break;	
			
				    	case 24:
							ret = 	_Level2_Desc.ToString();
						break;	
			
				    	case 25:
							ret = 	_Level2_Image.ToString();
						break;	
			
				    	case 26:
							ret = 	_Level3_Title.ToString();
						break;	
			
				    	case 27:
							ret = 	_Level3_Desc.ToString();
						break;	
			
				    	case 28:
							ret = 	_Level3_Image.ToString();
						break;	
			
				    	case 29:
							ret = 	_Portrait_Image.ToString();
						break;	
			
				}
		
				return ret;
			}
			
			/// <summary>
			/// Looks up a field by column name. The names are the field names without the leading
			/// underscore.
			/// </summary>
			public string GetStringData(string colID)
			{
				// Any unmatched name returns "", including a name that differs only in letter
				// case, such as "name".
				var ret = string.Empty;

				// The string switch compares names exactly and by ordinal value, so "Name " with a
				// trailing space does not match.
				switch(colID)
				{
				    	case "Name":
							ret = 	_Name.ToString();
						break;	
			
				    	case "Health_max":
							ret = 	_Health_max.ToString();
						break;	
			
				    	case "Damage":
							ret = 	_Damage.ToString();
						break;	
			
				    	case "DustPrice":
							ret = 	_DustPrice.ToString();
						break;	
			
				    	case "Level":
							ret = 	_Level.ToString();
						break;	
			
				    	case "Taunt":
							ret = 	_Taunt.ToString();
						break;	
			
				    	case "Shield":
							ret = 	_Shield.ToString();
						break;	
			
				    	case "Shield_amount":
							ret = 	_Shield_amount.ToString();
						break;	
			
				    	case "Rebirth":
							ret = 	_Rebirth.ToString();
						break;	
			
				    	case "Rebirth_chance":
							// Formatted with the current culture, like the index lookup, so both
							// paths give the same text for one field.
							ret = 	_Rebirth_chance.ToString();
						break;	
			
				    	case "Rebirth_to":
							ret = 	_Rebirth_to.ToString();
						break;	
			
				    	case "Shield_breaker":
							ret = 	_Shield_breaker.ToString();
						break;	
			
				    	case "Shield_breaker_amount":
							ret = 	_Shield_breaker_amount.ToString();
						break;	
			
				    	case "Shield_penetrator":
							ret = 	_Shield_penetrator.ToString();
						break;	
			
				    	case "Rarity":
							ret = 	_Rarity.ToString();
						break;	
			
				    	case "Ability_ID":
							ret = 	_Ability_ID.ToString();
						break;	
			
				    	case "AbilityCounter_max":
							ret = 	_AbilityCounter_max.ToString();
						break;	
			
				    	case "AbilityPower":
							ret = 	_AbilityPower.ToString();
						break;	
			
				    	case "TransformSelf":
							ret = 	_TransformSelf.ToString();
						break;	
			
				    	case "TransformEnemy":
							ret = 	_TransformEnemy.ToString();
						break;	
			
				    	case "Level1_Title":
							ret = 	_Level1_Title.ToString();
						break;	
			
				    	case "Level1_Desc":
							ret = 	_Level1_Desc.ToString();
						break;	
			
				    	case "Level1_Image":
							ret = 	_Level1_Image.ToString();
						break;	
			
				    	case "Level2_Title":
							ret = 	_Level2_Title.ToString();
						break;	
			
				    	case "Level2_Desc":
							ret = 	_Level2_Desc.ToString();
						break;	
			
				    	case "Level2_Image":
							ret = 	_Level2_Image.ToString();
						break;	
			
				    	case "Level3_Title":
							ret = 	_Level3_Title.ToString();
						break;	
			
				    	case "Level3_Desc":
							ret = 	_Level3_Desc.ToString();
						break;	
			
				    	case "Level3_Image":
							ret = 	_Level3_Image.ToString();
						break;	
			
				    	case "Portrait_Image":
							ret = 	_Portrait_Image.ToString();
						break;	
			
				}
		
				return ret;
			}
					
				/// <summary>
				/// Builds a labelled dump of all 30 fields in index order, one "{Label : value} "
				/// group per field. A row might print as "{Name : Goblin} {Health_max : 3} ...",
				/// ending in a trailing space.
				/// </summary>
				public override string ToString() {
					// Each += allocates a new string, so this builds 30 intermediate copies. That
					// matters only if it is called often.
					string str = string.Empty;
					
			    	// A field that was set to null after construction throws here, since ToString
			    	// is called on it directly.
			    	str += 	"{Name : " + _Name.ToString() + "} ";
			
			    	str += 	"{Health_max : " + _Health_max.ToString() + "} ";
			
			    	str += 	"{Damage : " + _Damage.ToString() + "} ";
			
			    	str += 	"{DustPrice : " + _DustPrice.ToString() + "} ";
			
			    	str += 	"{Level : " + _Level.ToString() + "} ";
			
			    	str += 	"{Taunt : " + _Taunt.ToString() + "} ";
			
			    	str += 	"{Shield : " + _Shield.ToString() + "} ";
			
			    	str += 	"{Shield_amount : " + _Shield_amount.ToString() + "} ";
			
			    	str += 	"{Rebirth : " + _Rebirth.ToString() + "} ";
			
			    	str += 	"{Rebirth_chance : " + _Rebirth_chance.ToString() + "} ";
			
			    	str += 	"{Rebirth_to : " + _Rebirth_to.ToString() + "} ";
			
			    	str += 	"{Shield_breaker : " + _Shield_breaker.ToString() + "} ";
			
			    	str += 	"{Shield_breaker_amount : " + _Shield_breaker_amount.ToString() + "} ";
			
			    	str += 	"{Shield_penetrator : " + _Shield_penetrator.ToString() + "} ";
			
			    	str += 	"{Rarity : " + _Rarity.ToString() + "} ";
			
			    	str += 	"{Ability_ID : " + _Ability_ID.ToString() + "} ";
			
			    	str += 	"{AbilityCounter_max : " + _AbilityCounter_max.ToString() + "} ";
			
			    	str += 	"{AbilityPower : " + _AbilityPower.ToString() + "} ";
			
			    	str += 	"{TransformSelf : " + _TransformSelf.ToString() + "} ";
			
			    	str += 	"{TransformEnemy : " + _TransformEnemy.ToString() + "} ";
			
			    	str += 	"{Level1_Title : " + _Level1_Title.ToString() + "} ";
			
			    	str += 	"{Level1_Desc : " + _Level1_Desc.ToString() + "} ";
			
			    	str += 	"{Level1_Image : " + _Level1_Image.ToString() + "} ";
			
			    	str += 	"{Level2_Title : " + _Level2_Title.ToString() + "} ";
			
			    	str += 	"{Level2_Desc : " + _Level2_Desc.ToString() + "} ";
			
			    	str += 	"{Level2_Image : " + _Level2_Image.ToString() + "} ";
			
			    	str += 	"{Level3_Title : " + _Level3_Title.ToString() + "} ";
			
			    	str += 	"{Level3_Desc : " + _Level3_Desc.ToString() + "} ";
			
			    	str += 	"{Level3_Image : " + _Level3_Image.ToString() + "} ";
			
			    	// The last field listed is Portrait_Image, which matches index 29.
			    	str += 	"{Portrait_Image : " + _Portrait_Image.ToString() + "} ";
			
					// The result keeps the trailing space from the last group, which callers
					// comparing text should allow for.
					return str;
				}
			}
}
