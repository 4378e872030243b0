/*
 * Deals 32 int cards held in deckForSuffle to four players, eight each, and flattens the hands
 * into tempDeck for getDeck. Callers fill the deck through setShuffleDeck before dealing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shuffling : MonoBehaviour
{
	
	private int randomValue;
	private int rangeValue;

	private int[ , ] playerCard = new int[ 4 , 8 ];
	private int[] deckForSuffle = new int[ 32 ];
	private int[] tempDeck = new int[ 32 ];

	//	Resize deckForSuffle
	public void ResizeDeckForShuffle()
	{
		System.Array.Resize( ref deckForSuffle , 32 );
	}

	public void setShuffleDeck( int index , int value )
	{
		deckForSuffle[ index ] = value;
	}

	//make first deck
	public void FirstShuffle()
	{
		int[] player = new int[ 4 ] { 0 , 1 , 2 , 3 };

		Randomize( ref player );
		
		//two card randomly Distribute. and check some card more duplicate.
		for( int i = 0 ; i < 4 ; i++ )
		{
			// Random.Range on ints excludes the upper bound, so each player draws from three slots
			// of a randomly assigned block of eight; block 2 gives indices 16 to 18.
			int pickNumber = Random.Range( player[ i ] * 8 , player[ i ] * 8 + 3 );
			int firstPick = pickNumber;		// clone value
			
			playerCard[ i , 0 ] = deckForSuffle[ pickNumber ];
			deckForSuffle[ pickNumber ] = -1;
			
			// Rerolls so the second card comes from a different slot.
			while( pickNumber == firstPick )
			{
				pickNumber = Random.Range( player[ i ] * 8 , player[ i ] * 8 + 3 );
			}
			
			playerCard[ i , 1 ] = deckForSuffle[ pickNumber ];
			deckForSuffle[ pickNumber ] = -1;
		}
		
		//resizing array.
		System.Array.Resize( ref deckForSuffle , ArrayResizeLength( ref deckForSuffle ) );
		
		//second shuffle
		Randomize(ref deckForSuffle );
		
		for( int i = 0 ; i < 6 ; i++ )
		{
			playerCard[ 0 , i + 2 ] = deckForSuffle[ i ];
			playerCard[ 1 , i + 2 ] = deckForSuffle[ i + 6 ];
			playerCard[ 2 , i + 2 ] = deckForSuffle[ i + 12 ];
			playerCard[ 3 , i + 2 ] = deckForSuffle[ i + 18 ];
		}
		
		SetTempDeck();
	}
	
	/// <summary>
	/// Reads indices up to 31, so after FirstShuffle shrinks the deck to 24, ResizeDeckForShuffle
	/// and setShuffleDeck must restore 32 entries first.
	/// </summary>
	public void SecondShuffle()
	{
		Randomize( ref deckForSuffle );
		
		for( int i = 0 ; i < 8 ; i++ )
		{
			playerCard[ 0 , i ] = deckForSuffle[ i ];
			playerCard[ 1 , i ] = deckForSuffle[ i + 8 ];
			playerCard[ 2 , i ] = deckForSuffle[ i + 16 ];
			playerCard[ 3 , i ] = deckForSuffle[ i + 24 ];
		}
		
		
		SetTempDeck();
		
	}
	
	
	public int getDeck( int index )
	{
		return tempDeck[ index ];
	}
	
	public int ArrayResizeLength( ref int[] myArray )
	{
		int arrayLength = myArray.Length;

		for( int i = 0 ; i < arrayLength ; i++ )
		{
			if( myArray[ i ] == -1 )
			{
				// Drops trailing -1 entries so each hole is filled with the last remaining card.
				while( myArray[ arrayLength - 1 ] == -1 && i < arrayLength - 1 )
				{
					arrayLength--;
				}
				
				myArray[ i ] = myArray[ arrayLength - 1 ];
				myArray[ arrayLength - 1 ] = -1;
				arrayLength--;
			}
		}

		return arrayLength;
	}
	
	
	public void Randomize( ref int[] myArray )
	{
		int arrayLength = myArray.Length;
		
		for( int i = 0 ; i < arrayLength ; i++  )
		{
			int value = myArray[ i ];
			// Picks from i to the end: a Fisher-Yates shuffle.
			int targetArrayNumber = Random.Range( i , arrayLength );
			
			myArray[ i ] = myArray[ targetArrayNumber ];
			myArray[ targetArrayNumber ] = value;
		}
	}
	
	public void SetTempDeck()
	{
		for( int i = 0 ; i < 4 ; i++ )
		{
			for( int j = 0 ; j < 4 ; j++ )
			{
				// Player i's cards land at indices 8i to 8i+7.
				tempDeck[ i * 8 + j ] = playerCard[ i , j ];
			}
		}

		for( int i = 0 ; i < 4 ; i++ )
		{
			for( int j = 4 ; j < 8 ; j++ )
			{
				tempDeck[ i * 8 + j ] = playerCard[ i , j ];
			}
		}
	}
}
