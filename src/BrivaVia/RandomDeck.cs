using UnityEngine;

namespace BrivaVia
{
	/// <summary>
	/// Random deck provides a fair probability of number generation.
	/// </summary>
	public class RandomDeck
	{
		public int DeckSize
		{
			get { return deckSize; }
			private set { deckSize = value; }
		}
		
		public bool AutoReshuffle
		{
			get { return autoReshuffle; }
			private set { autoReshuffle = value; }
		}
		
		public int AvailableCards
		{
			get { return availableCards; }
			private set { availableCards = value; }
		}
		
		/// <summary>
		/// Creates an unshuffled card deck of specified size.
		/// </summary>
		/// <param name="size">
		/// Card deck size.
		/// </param>
		/// <param name="autoReshuffle">
		/// If <c>true</c> automatically reshuffles card deck after all cards are drawn.
		/// </param>
		private RandomDeck(int size, bool autoReshuffle)
		{
			DeckSize = size;
			AutoReshuffle = autoReshuffle;
			
			Shuffle();
		}
		
		public static RandomDeck FromDeckSize(int size, bool autoReshuffle)
		{
			if(size <= 0)
			{
				Debug.LogError("Deck size must be at least 1");
				// Returns null, so callers must check it.
				return default (RandomDeck);
			}
			RandomDeck deck = new RandomDeck(size, autoReshuffle);
			return deck;
		}
		
		public void Shuffle()
		{
			// The existing array is reused when the size is unchanged.
			if(deck == null || deck.Length != DeckSize)
			{
				deck = new bool[DeckSize];
			}
			// all the cards are available
			for (int i = 0; i < deck.Length; i++) 
			{
				deck[i] = true;
			}
			
			AvailableCards = DeckSize;
		}
		
		/// <summary>
		/// Draws every index 0..size-1 once before any repeats. Returns -1 when empty unless
		/// AutoReshuffle is set.
		/// </summary>
		public int Next()
		{
			if(AvailableCards <= 0)
			{
				if(AutoReshuffle)
				{
					Shuffle();
					// Ends after one step, because Shuffle refills at least one card (size ≥ 1).
					return Next();
				}
				return -1;
			}
			
			// Picks the k-th card still available. For [T, F, T, T], k = 1 selects index 2.
			int selectedCardNum = Random.Range(0, AvailableCards);
			AvailableCards--;
			
			for (int i = 0; i < deck.Length; i++) 
			{
				if(deck[i])
				{
					if(selectedCardNum <= 0)
					{
						deck[i] = false;
						return i;
					}
					else
					{
						selectedCardNum--;
					}
				}
			}
			
			Debug.LogError("Deck corrupted");
			return -1;
		}
		
		public static void TestDeck(RandomDeck deck, int draws)
		{
			Debug.Log("Deck size: " + deck.DeckSize);
			for (int i = 0; i < draws; i++) 
			{
				Debug.Log("Draw_" + i + " -> " + deck.Next());
			}
		}
		
		private int deckSize;
		private bool autoReshuffle;
		
		private int availableCards;
		private bool[] deck;
	}
}
