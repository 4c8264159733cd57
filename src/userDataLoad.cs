/*
 * Holds one user's stored game numbers as public Int32 fields with no logic of its own, so
 * whatever fills or reads it sets every value; any field left unset stays 0.
 */
using System;
using UnityEngine;

// accessibility : internal // user Data Base save Class
internal class userDataLoad 
{
    /// <summary>
    /// Seven single counters, dash through best, come before the grouped fields.
    /// </summary>
    public Int32 dash;
    public Int32 potion;
    public Int32 magneto;
    public Int32 box;
    public Int32 coin;
    public Int32 diamond;
    public Int32 best;
    /// <summary>
    /// From here on each name has four fields suffixed _1 to _4, fourteen groups and 56 fields in
    /// all.
    /// </summary>
    public Int32 red_1;
    public Int32 red_2;
    public Int32 red_3;
    public Int32 red_4;
	
    public Int32 green_1;
    public Int32 green_2;
    public Int32 green_3;
    public Int32 green_4;

    public Int32 yellow_1;
    public Int32 yellow_2;
    public Int32 yellow_3;
    public Int32 yellow_4;
	
    public Int32 blue_1;
    public Int32 blue_2;
    public Int32 blue_3;
    public Int32 blue_4;
	
    public Int32 cloud_1;
    public Int32 cloud_2;
    public Int32 cloud_3;
    public Int32 cloud_4;

    public Int32 wind_1;
    public Int32 wind_2;
    public Int32 wind_3;
    public Int32 wind_4;

    public Int32 balloon_1;
    public Int32 balloon_2;
    public Int32 balloon_3;
    public Int32 balloon_4;

    /// <summary>
    /// These four are separate from the single coin field; nothing here keeps them in step.
    /// </summary>
    public Int32 coin_1;
    public Int32 coin_2;
    public Int32 coin_3;
    public Int32 coin_4;


    public Int32 potion_1;
    public Int32 potion_2;
    public Int32 potion_3;
    public Int32 potion_4;

    public Int32 magnet_1;
    public Int32 magnet_2;
    public Int32 magnet_3;
    public Int32 magnet_4;

    public Int32 speed_1;
    public Int32 speed_2;
    public Int32 speed_3;
    public Int32 speed_4;

    public Int32 moon_1;
    public Int32 moon_2;
    public Int32 moon_3;
    public Int32 moon_4;

    public Int32 star_1;
    public Int32 star_2;
    public Int32 star_3;
    public Int32 star_4;

    public Int32 korean_1;
    public Int32 korean_2;
    public Int32 korean_3;
    public Int32 korean_4;
}
