/*
 * Plain record for one feedback entry. getLatest fills it by parsing, and submit sends it. Its
 * type holds one of the four codes.
 */
using System;
using System.Windows.Forms;

namespace PelneRen
{
    class FeedbackItem
    {
        public const int TYPE_IDEA = 0;
        public const int TYPE_PRAISE = 1;
        public const int TYPE_PROBLEM = 2;
        public const int TYPE_QUESTION = 3;
        
        public String id;
        public int type;
        public int votes;
        public String title;
        public String description;
    }
}
