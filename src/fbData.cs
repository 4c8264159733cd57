/*
 * Holds an id, name and email string, each starting empty.
 */
using UnityEngine;

class fbData{

    public string id = string.Empty;
    public string name = string.Empty;
    public string email = string.Empty;

}
