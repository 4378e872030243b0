using UnityEngine;

/// <summary>
/// Rates one four-card hand. Call getDeck for indexes 0 to 3, then deckRearrange, cardCheck and
/// MaxBid, then setTrumph.
/// </summary>
public class BidSetting : MonoBehaviour
{
    
    int maxBidValue, temp, trumpCard;
    int[] playerDecks = new int[4];
    int[] bidCheckDeck = new int[4];
	int[,] highestCard1 = new int[1, 2];
	int[,] highestCard2 = new int[1, 2];
	int[] sameCardQuantity = new int[4];

    /// <summary>
    /// Rows are keyed by value % 8. The eighth card of a suit gives 0 and sorts last, so 0 always
    /// sits in the last columns. The final column is the bid.
    /// </summary>
    int[,] fourSameCardWithJ =              //4 same card with j
		{
			{2, 3, 4, 23},					//H K S 8
            {2, 3, 5, 21},					//H K D 8
            {2, 3, 6, 21},					//H K C 8
            {2, 3, 7, 21},					//H K H
            {2, 3, 0, 21},					//H K
            {2, 4, 5, 21},					//H S D
            {2, 4, 6, 21},					//H S C
            {2, 4, 7, 21},					//H S H
            {2, 4, 0, 21},					//H S
            {2, 5, 6, 24},					//H D C
            {2, 5, 7, 20},					//H D H
            {2, 5, 0, 20},					//H D
            {2, 6, 7, 20},					//H C H
            {2, 6, 0, 20},					//H C
            {2, 7, 0, 20},					//H
            {3, 4, 5, 19},					//K S D
            {3, 4, 6, 19},					//K S C
            {3, 4, 7, 19},					//K S H
            {3, 4, 0, 19},					//K S
            {3, 5, 6, 22},					//K D C
            {3, 5, 7, 19},					//K D H
            {3, 5, 0, 19},					//K D
            {3, 6, 7, 19},					//K C H
            {3, 6, 0, 19},					//K C
            {3, 7, 0, 19},					//K
            {4, 5, 6, 22},					//S D C
            {4, 5, 7, 19},					//S D H
            {4, 5, 0, 19},					//S D
            {4, 6, 7, 19},					//S C S
            {4, 6, 0, 19},					//S C
            {4, 7, 0, 19},					//S
            {5, 6, 7, 22},					//D C H
			{5, 6, 0, 22},					//D C
			{5, 7, 0, 19},					//D H
			{6, 7, 0, 19},					//C H
		};
	
	/// <summary>
	/// There are twenty rows, every three of ranks 3 to 7 and 0. The loop in MaxBid runs exactly 20
	/// times.
	/// </summary>
	int[,] fourSameCardWith9 =              //4 same card with 9
		{
			{3, 4, 5, 19},					//K S D
			{3, 4, 6, 18},					//K S C
			{3, 4, 7, 18},					//K S H
			{3, 4, 0, 18},					//K S
			{3, 5, 6, 22},					//K D C
			{3, 5, 7, 18},					//K D H
			{3, 5, 0, 18},					//K D
			{3, 6, 7, 18},					//K C H
			{3, 6, 0, 18},					//K C
			{3, 7, 0, 18},					//K
			{4, 5, 6, 22},					//S D C
			{4, 5, 7, 18},					//S D H
			{4, 5, 0, 18},					//S D
			{4, 6, 7, 18},					//S C S
			{4, 6, 0, 18},					//S C
			{4, 7, 0, 18},					//S
			{5, 6, 7, 20},					//D C H
			{5, 6, 0, 20},					//D C
			{5, 7, 0, 18},					//D H
			{6, 7, 0, 18},					//C H
		};
	
	int[,] fourSameCardWithOutJ9 =          //4 same card with 9 and no J
		{
			{3, 4, 5, 6, 21},               //K S D C
			{3, 4, 5, 7, 17},               //K S D H
			{3, 4, 5, 0, 17},               //K S D
			{3, 4, 6, 7, 17},               //K S C H
			{3, 4, 6, 0, 17},               //K S C
			{3, 4, 7, 0, 17},               //K S H
			{3, 5, 6, 7, 21},               //K D C H
			{3, 5, 6, 0, 21},               //K D C
			{3, 5, 7, 0, 17},               //K D H
			{3, 6, 7, 0, 17},               //K C H
			{4, 5, 6, 7, 21},               //S D C H
			{4, 5, 6, 0, 21},               //S D C
			{4, 5, 7, 0, 17},               //S D H
			{4, 6, 7, 0, 17},               //S C H
			{5, 6, 7, 0, 20},               //D C H
		};

	int[,] threeSameCardWithJ =             //3 same card with j
		{
			{2, 3, 19},						//H K S
			{2, 4, 19},						//H K D
			{2, 5, 18},						//H K C
			{2, 6, 18},						//H K H
			{2, 7, 18},						//H K
			{2, 0, 18},						//H K
			{3, 4, 18},						//H S D
			{3, 5, 18},						//H S C
			{3, 6, 18},						//H S H
			{3, 7, 18},						//H S
			{3, 0, 18},						//H S D
			{4, 5, 17},						//K S D
			{4, 6, 17},						//K S C
			{4, 7, 17},						//K S H
			{4, 0, 17},						//K S
			{5, 6, 21},						//S D C
			{5, 7, 17},						//S D H
			{5, 0, 17},						//S D
			{6, 7, 17},						//D C H
			{6, 0, 17},						//D C
			{7, 0, 17},						//D H
		};

	int[,] threeSameCardWith9 =             //3 same card with 9
		{

			{3, 4, 18},						//K S D 8
			{3, 5, 17},						//K S C
			{3, 6, 17},						//K S H
			{3, 7, 17},						//K S
			{3, 0, 17},						//K S D
			{4, 5, 17},						//K D C
			{4, 6, 17},						//K D H
			{4, 7, 17},						//K D
			{4, 0, 17},						//K D D
			{5, 6, 20},						//S D C
			{5, 7, 17},						//S D H
			{5, 0, 17},						//S D
			{6, 7, 17},						//S C S
			{6, 0, 17},						//S C
			{7, 0, 17},						//S
		};

	/// <summary>
	/// Rows are matched on columns 0 to 2, and the bid sits in column 3.
	/// </summary>
	int[,] threeSameCardWithOutJ9 =          //3 same card with 9 and no J
		{
			{3, 4, 5, 16},					//K S D
			{3, 4, 6, 16},					//K S C
			{3, 4, 7, 16},					//K S H
			{3, 4, 0, 16},					//K S
			{3, 5, 6, 20},					//K D C
			{3, 5, 7, 16},					//K D H
			{3, 5, 0, 16},					//K D
			{3, 6, 7, 16},					//K C H
			{3, 6, 0, 16},					//K C
			{3, 7, 0, 16},					//K
		};
	
	int[,] twoSameCard =                   //2 same card
		{
			{1, 2, 18},						//J K
			{1, 3, 17},						//J S
			{1, 4, 17},						//J D
			{2, 3, 16},						//K S
			{2, 4, 16},						//K D
			{5, 6, 20},						//D C
		};
	
	//MaxBid function check and set bid 28, 27, 26, 25, etc.
	//cardCheck function check and set same cards quantity.
	//setTrump function set how to select trump card from same cards

    public void getDeck(int index, int value)
    {
        playerDecks[index] = value;
    }

    /// <summary>
    /// MaxBid reads index 0 as the lowest card and index 3 as the highest, so this ascending sort
    /// must run first.
    /// </summary>
    public void deckRearrange() //Sort the deck from small to big! Good for viewing eyes
	{
	for(int i = 0; i < 4; i ++)
		{
			for(int j = 3; j > i; j --)
			{
				if(playerDecks[j] < playerDecks[i])
				{
					temp = playerDecks[i];
					playerDecks[i] = playerDecks[j];
					playerDecks[j] = temp;
				}
			}
		}
	}

    public void cardCheck() //Find the same cards
	{
		// The fields outlive each call, so they are cleared. A stale pair would otherwise be taken
		// as this hand's first pair.
		sameCardQuantity[0] = sameCardQuantity[1] = sameCardQuantity[2] = sameCardQuantity[3] = 0;
		highestCard1[0, 0] = highestCard1[0, 1] = highestCard2[0, 0] = highestCard2[0, 1] = 0;
		for(int i = 0; i < 4; i ++)
		{
			// Suit blocks run 1-8, 9-16, 17-24 and 25-32. Values below 1 are counted in the first
			// suit.
			if(playerDecks[i] < 9)
				sameCardQuantity[0] ++;
			else if(playerDecks[i] < 17  && playerDecks[i] > 8)
				sameCardQuantity[1] ++;
			else if(playerDecks[i] < 25  && playerDecks[i] > 16)
				sameCardQuantity[2] ++;
			else if(playerDecks[i] < 33  && playerDecks[i] > 24)
				sameCardQuantity[3] ++;
		}
		// Suit numbers are stored from 1, so 0 means no group. With two pairs, the lower suit
		// lands in highestCard1.
		for(int i = 0; i < 4; i ++)
		{
			if(sameCardQuantity[i] == 4)//4 the same cards
			{
				highestCard1[0, 0] = i + 1;
				highestCard1[0, 1] = 4;
			}
			else if(sameCardQuantity[i] == 3) // 3 the same cards
			{
				highestCard1[0, 0] = i + 1;
				highestCard1[0, 1] = 3;
			}
			else if(sameCardQuantity[i] == 2) // 2 the same cards
			{
				if(highestCard1[0, 1] == 2)
				{
					highestCard2[0, 0] = i + 1;
					highestCard2[0, 1] = 2;
				}
				else
				{
					highestCard1[0, 0] = i + 1;
					highestCard1[0, 1] = 2;
				}
			}
		}
	}
    
    public int MaxBid()
	{
		for(int i = 0; i < 4; i ++) //Intialise bidCheckDeck
			bidCheckDeck[i] = playerDecks[i] % 8;
		// Example: a highest card of 27 gives 26 / 8 + 1 = 4. A hand with no pair keeps this trump
		// and a bid of 0.
		trumpCard = (playerDecks[3] - 1) / 8 + 1; //No same cards: the suit of the highest card
		maxBidValue = 0; //No table match: no bid
		
		if(highestCard1[0, 1] == 4) //4 same cards
		{
			// Rank 1 at index 0 selects the J table, and rank 2 the 9 table. Example: 17, 19, 22,
			// 24 give 1, 3, 6, 0, which matches {3, 6, 0} for 19.
			if(bidCheckDeck[0] == 1)
			{
					for(int i = 0; i < 35; i++)
					{
						if(bidCheckDeck[1] == fourSameCardWithJ[i, 0] && bidCheckDeck[2] == fourSameCardWithJ[i, 1] && bidCheckDeck[3] == fourSameCardWithJ[i, 2])
						{
							maxBidValue = fourSameCardWithJ[i, 3];
							break;
						}
					}
			}
			else if(bidCheckDeck[0] == 2)
			{
					for(int i = 0; i < 20; i++)
					{
						if(bidCheckDeck[1] == fourSameCardWith9[i, 0] && bidCheckDeck[2] == fourSameCardWith9[i, 1] && bidCheckDeck[3] == fourSameCardWith9[i, 2])
						{
							maxBidValue = fourSameCardWith9[i, 3];
							break;
						}
					}
			}
			else
			{
					for(int i = 0; i < 15; i++)
					{
						if(bidCheckDeck[0] == fourSameCardWithOutJ9[i, 0] && bidCheckDeck[1] == fourSameCardWithOutJ9[i, 1] && bidCheckDeck[2] == fourSameCardWithOutJ9[i, 2] && bidCheckDeck[3] == fourSameCardWithOutJ9[i, 3])
						{
							maxBidValue = fourSameCardWithOutJ9[i, 4];
							break;
						}
					}
			}
			trumpCard = highestCard1[0, 0];
		}
		else if(highestCard1[0, 1] == 3) //3 same cards
		{
			// The group's suit covers values minHighCard + 1 to maxHighCard. Example: suit 2 gives
			// 8 and 16, so values 9 to 16.
			int maxHighCard = highestCard1[0, 0] * 8;
            int minHighCard = maxHighCard - 8;
            int tempCard1 = playerDecks[0];
			int tempCard2 = playerDecks[1];
			// In sorted order, a group of three sits at indexes 0 to 2 or 1 to 3. If the first two
			// cards are in its suit, it starts at 0.
			if(tempCard1 <= maxHighCard && tempCard1 > minHighCard && tempCard2 <= maxHighCard && tempCard2 > minHighCard)
			{
					// Example: 9, 10, 12, 30 give ranks 1, 2, 4, 6. The row {2, 4} gives 19, and
					// the trump is suit 2.
					if(bidCheckDeck[0] == 1)
					{
						for(int i = 0; i < 21; i++)
						{
							if(bidCheckDeck[1] == threeSameCardWithJ[i, 0] && bidCheckDeck[2] == threeSameCardWithJ[i, 1])
							{
								maxBidValue = threeSameCardWithJ[i, 2];
								break;
							}
						}
					}
					else if(bidCheckDeck[0] == 2)
					{
						for(int i = 0; i < 15; i++)
						{
							if(bidCheckDeck[1] == threeSameCardWith9[i, 0] && bidCheckDeck[2] == threeSameCardWith9[i, 1])
							{
								maxBidValue = threeSameCardWith9[i, 2];
								break;
							}
						}
					}
					else
					{
						for(int i = 0; i < 10; i++)
						{
                            try {
                                if (bidCheckDeck[0] == threeSameCardWithOutJ9[i, 0] && bidCheckDeck[1] == threeSameCardWithOutJ9[i, 1] && bidCheckDeck[2] == threeSameCardWithOutJ9[i, 2])
                                {
                                    maxBidValue = threeSameCardWithOutJ9[i, 3];
                                    break;
                                }
                            }
                            catch
                            {

                            }
						}
					}
				trumpCard = highestCard1[0, 0];
			}
			else
			{
				tempCard1 = playerDecks[1];
				tempCard2 = playerDecks[2];
				if(tempCard1 <= maxHighCard && tempCard1 > minHighCard && tempCard2 <= maxHighCard && tempCard2 > minHighCard)
				{
					// The group starts at index 1, so every index shifts up by one.
					if(bidCheckDeck[1] == 1)
					{
						for(int i = 0; i < 21; i++)
						{
							if(bidCheckDeck[2] == threeSameCardWithJ[i, 0] && bidCheckDeck[3] == threeSameCardWithJ[i, 1])
							{
								maxBidValue = threeSameCardWithJ[i, 2];
								break;
							}
						}	
					}
					else if(bidCheckDeck[1] == 2)
					{
						for(int i = 0; i < 15; i++)
						{
							if(bidCheckDeck[2] == threeSameCardWith9[i, 0] && bidCheckDeck[3] == threeSameCardWith9[i, 1])
							{
								maxBidValue = threeSameCardWith9[i, 2];
								break;
							}
						}
					}
					else
					{
                        for (int i = 0; i < 10; i++)
                        {
                            try
                            {
                                if (bidCheckDeck[1] == threeSameCardWithOutJ9[i, 0] && bidCheckDeck[2] == threeSameCardWithOutJ9[i, 1] && bidCheckDeck[3] == threeSameCardWithOutJ9[i, 2])
                                {
                                    maxBidValue = threeSameCardWithOutJ9[i, 3];
                                    break;
                                }
                            }
                            catch
                            {
                                
                            }
                        }
                    }
					trumpCard = highestCard1[0, 0];
				}
			}
		}
		else if(highestCard1[0, 1] == 2) //2 same cards
		{
			for(int i = 0; i < 6; i++)
			{
				if(bidCheckDeck[0] == twoSameCard[i, 0] && bidCheckDeck[1] == twoSameCard[i, 1])
				{
					maxBidValue = twoSameCard[i, 2];
					break;
				}
			}
			trumpCard = highestCard1[0, 0]; //One pair: its suit
			if(highestCard2[0, 1] == 2)
			{
				// Two pairs: indexes 0 and 1 hold highestCard1's pair. The lower or equal rank sum
				// keeps it. Example: 2, 5, 11, 14 give 7 against 9, so suit 1.
				if(bidCheckDeck[0] + bidCheckDeck[1] <= bidCheckDeck[2] + bidCheckDeck[3])
				{
					trumpCard = highestCard1[0, 0];
				}
				else
				{
					trumpCard = highestCard2[0, 0];
				}
			}
		}
		return maxBidValue;
	}
    /// <summary>
    /// Turns suit 1 to 4 into an index 0 to 3.
    /// </summary>
    public int setTrumph()
	{
		return trumpCard - 1;
	}
}
