using UnityEngine;

// accessibility: internal  store data about user and country
internal class userData  
{
    // store DataBase key for current User, 
    public string userId = string.Empty;
    // store current user's name
    public string userName = string.Empty;
    // store current user's country
    public string userCountry = string.Empty;
}
