/*
 * The game's screens: one value for each screen prefab that NavigationManager shows and keeps on
 * its navigation stack.
 */
public enum GameScene
{
    MAINMENU,
    CHARACTERSELECTION,
    SELECTION,
    BURGER,
    BIRYANI,
    CUPCAKE,
    PASTA,
    PIZZA,
    SOUP,
    KABAB,
    OMLETE,
    DUMPLING,
    CHINESERICE
}
