// The host's scene table: the components that make up each level the code loads (what Unity's scenes held).
using System;

public static class Scenes
{
    /// <summary>
    /// Builds a new array on every call, holding one component type per entry for the level given.
    /// Its shape matches Engine.Scenes, whose LoadLevel makes one object per type, names it after
    /// the type, then wires, Awakes and Starts the objects in this array's order.
    /// </summary>
    public static Type[] Level(int level)
    {
        switch (level)
        {
            case 0:
                // Order matters here: _loginController comes before Login, so when a key is saved,
                // its Start calls login.FromLoginController before Login's own Start has run.
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_AdMob), typeof(_loginController),
                    typeof(Login), typeof(SignUp), typeof(PostLogin), typeof(FBLogin), typeof(_FBStateManager) };
            // Levels 1 to 6 all list _playerInfo, AudioController, _menuController, Menu and Top.
            // Each load adds new instances of them, after LoadLevel has dropped every object not
            // marked persistent.
            case 1:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_errorScript), typeof(_menuController),
                    typeof(Menu), typeof(Top), typeof(_gameselectController), typeof(PlayerSelect), typeof(CustomRoom),
                    typeof(TypeSelect), typeof(MultiplayerSelector), typeof(_FBStateManager), typeof(Add), typeof(Messages),
                    typeof(FriendList) };
            case 2:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_errorScript), typeof(_menuController),
                    typeof(Menu), typeof(Top), typeof(_tableController), typeof(CardsOnTable), typeof(SwapTable),
                    typeof(PointsAndTrump), typeof(_popinfoController), typeof(PopInfo), typeof(_playersController),
                    typeof(Players), typeof(_bidValueController), typeof(BidValue), typeof(_playerCardsController),
                    typeof(CardToPlay), typeof(_multiplayerController), typeof(Shuffling), typeof(PlayerTurn),
                    typeof(PlayersCardDeck), typeof(GiveCard), typeof(BidSetting), typeof(BidManager), typeof(PlayFirstCard),
                    typeof(PlayManager), typeof(History), typeof(SinglePlayer), typeof(Multiplayer), typeof(ExitToHome),
                    typeof(_ingameController) };
            case 3:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_menuController), typeof(Menu),
                    typeof(Top), typeof(Interface) };
            case 4:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_menuController), typeof(Menu),
                    typeof(Top), typeof(History), typeof(Achievements), typeof(Ranking), typeof(_profileController),
                    typeof(ProfileButtons) };
            case 5:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_menuController), typeof(Menu),
                    typeof(Top) };
            case 6:
                return new[] { typeof(_playerInfo), typeof(AudioController), typeof(_menuController), typeof(Menu),
                    typeof(Top), typeof(Help) };
            default:
                // Any other number, negative ones included, gives an empty array, so the scene
                // still loads but keeps only its persistent objects.
                return Type.EmptyTypes;
        }
    }
}
