/*
 * Plain data record with an integer Id, three string fields (SizinPuan, RakipPuan and OyunTime)
 * and a parameterless constructor.
 */
using Plugin.Multilingual;
using SQLite;
using System;

namespace find11x4p
{
    public class BestTenScoresDeger
    {
        public int Id { get; set; }
        public String SizinPuan { get; set; }
        public String RakipPuan { get; set; }
        public String OyunTime { get; set; }

        public BestTenScoresDeger() { }
    }
}
