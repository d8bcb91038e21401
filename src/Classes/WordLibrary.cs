/*
 * Keeps a fixed, in-memory table of picture words and hands out subsets of it filtered by tag. A
 * static constructor fills the shared Library list once, before the class is first used. Each
 * entry pairs a word with a drawable resource id and a set of tag flags. Each WithTag method scans
 * that same list from start to end and copies the entries whose matching flag is true into a new
 * list, keeping table order. Every method reads the one public Library field, so replacing or
 * editing it changes what every filter returns afterwards.
 */
using System.Collections.Generic;

namespace WordSearch.Classes
{
    /// <summary>
    /// Because the class is static, one table is shared by the whole process, and callers reach the
    /// table and its filters without creating an object or passing anything in.
    /// </summary>
    public static class WordLibrary
    {
        /// <summary>
        /// Public and writable, so any caller can add to, remove from or replace the table, and
        /// every filter sees the change on its next call. If it is set to null, each WithTag method
        /// throws NullReferenceException at its foreach. If the list is changed while a filter is
        /// enumerating it, the List enumerator throws InvalidOperationException. Word is not a
        /// unique key: "Orange" appears twice, with different images and tags.
        /// </summary>
        public static List<WordItem> Library;
        /// <summary>
        /// Returns the entries whose TagAnimals flag is true, as a new list in table order. The
        /// result is empty, never null, when nothing matches. For example, Egg and Feather carry
        /// TagBirds but not TagAnimals, so they are missing here even though WithTagBirds returns
        /// them.
        /// </summary>
        public static List<WordItem> WithTagAnimals()
        {
            // A fresh list is built on every call, so a caller may sort, trim or add to the result
            // without touching Library or the lists from earlier calls.
            List<WordItem> animals = new List<WordItem>();
            // The walk follows Library's stored order, so the first matches are Ant, Bat and Bee,
            // in that order. Nothing here sorts or removes duplicates.
            foreach (var item in Library)
            {
                // An entry is kept only when the flag compares equal to true. Flags are
                // independent, so an item with several of them set, such as Bee (animals, easy,
                // story), is returned by each of those three filters.
                if (item.TagAnimals == true)
                {
                    // Add appends, which is why the output order matches the scan order above.
                    animals.Add(item);
                }
            }

            // Called twice, this returns two separate lists with equal contents, unless Library
            // changed between the calls.
            return animals;
        }

        /// <summary>
        /// Returns the entries with TagBirds set, in table order. Tracing the table, the first
        /// three results are Chicken, Crow and Duck. Egg and Feather are also included, because
        /// their rows set TagBirds without TagAnimals.
        /// </summary>
        public static List<WordItem> WithTagBirds()
        {
            // This is a new list per call, just as in WithTagAnimals, so a caller's edits to the
            // result stay local to it.
            List<WordItem> bird = new List<WordItem>();
            // This is a full linear pass over Library on every call; no result is cached, so cost
            // grows with the table size each time.
            foreach (var item in Library)
            {
                // Only TagBirds is tested. Whether an entry also has TagAnimals makes no
                // difference, which is how Egg and Feather get in.
                if (item.TagBirds == true)
                {
                    // Matches are appended as they are met, so stork and puffin, which sit at the
                    // very end of the table, come last in the result.
                    bird.Add(item);
                }
            }

            // Empty if no entry has the flag set; callers receive an empty list rather than null.
            return bird;
        }

        /// <summary>
        /// Returns the entries marked easy. The flag is separate from the topic tags, so the result
        /// mixes animals, food, numbers and objects. The first three matches are Ant, Apple and
        /// Ball.
        /// </summary>
        public static List<WordItem> WithTagEasy()
        {
            // A fresh list, so the caller owns it and may change it.
            List<WordItem> easy = new List<WordItem>();

            // The scan covers the whole table in order. An item such as Tooth, which has easy,
            // house and story set, is met once and therefore added once here.
            foreach (var item in Library)
            {
                // The test reads only TagEasy, so topic flags do not narrow it. To get easy words
                // of one topic, a caller has to intersect this result with another filter's
                // result.
                if (item.TagEasy == true)
                {
                    // Matching entries are appended in scan order.
                    easy.Add(item);
                }
            }

            // Returns the collected easy entries, possibly none.
            return easy;
        }

        /// <summary>
        /// Returns the entries with TagColNum set. In this table these include Black, Blue, Brown,
        /// Eight and Eleven, in that order at the start. Of the two "Orange" rows, only the one
        /// whose Image is orange1 has this flag, so exactly one Orange comes back here.
        /// </summary>
        public static List<WordItem> WithTagColNum()
        {
            // A new list per call.
            List<WordItem> colNum = new List<WordItem>();

            // A single ordered pass over Library.
            foreach (var item in Library)
            {
                // Only TagColNum matters here. Rows such as One, Two, Three, Blue and Green also
                // have TagEasy, but that flag plays no part in this test.
                if (item.TagColNum == true)
                {
                    // Appended in table order, so numbers and colours come out interleaved
                    // alphabetically rather than grouped by kind.
                    colNum.Add(item);
                }
            }

            // The caller receives the list even when it is empty.
            return colNum;
        }

        /// <summary>
        /// Returns the entries with TagFood set. The second "Orange" row, with image orange2, is
        /// returned here, and the first is not. Chicken, Fish and Egg also appear, alongside their
        /// animal or bird tags. Carrot is not returned, because its row in the table sets no tag at
        /// all.
        /// </summary>
        public static List<WordItem> WithTagFood()
        {
            // This list is independent of Library and of the other filters' results.
            List<WordItem> food = new List<WordItem>();

            // The scan covers every entry, including ones that set no tag.
            foreach (var item in Library)
            {
                // Pumpkin has both TagStory and TagFood, so it passes this test and the story
                // test.
                if (item.TagFood == true)
                {
                    // Appended in order of appearance.
                    food.Add(item);
                }
            }

            // Returns the food entries, possibly none.
            return food;
        }

        /// <summary>
        /// Returns the entries with TagHouse set. Rows such as Bed, Bicycle and Book pass, in that
        /// order at the start.
        /// </summary>
        public static List<WordItem> WithTagHouse()
        {
            // A fresh list per call.
            List<WordItem> house = new List<WordItem>();

            // A full ordered pass; no state is kept between calls.
            foreach (var item in Library)
            {
                // Only TagHouse is checked. Bicycle also has TagWorld and so appears in
                // WithTagWorld as well.
                if (item.TagHouse == true)
                {
                    // Matches are appended in scan order.
                    house.Add(item);
                }
            }

            // An empty list is returned if no row has the flag set.
            return house;
        }

        /// <summary>
        /// Returns the entries with TagWorld set, starting with Acorn, Astronaut and Bicycle in
        /// table order.
        /// </summary>
        public static List<WordItem> WithTagWorld()
        {
            // A new list, owned by the caller.
            List<WordItem> world = new List<WordItem>();

            // Every entry is visited in order, once per call.
            foreach (var item in Library)
            {
                // Only TagWorld is tested. Astronaut also has TagStory and so is returned by both
                // filters.
                if (item.TagWorld == true)
                {
                    // Matches are appended in the order they are met.
                    world.Add(item);
                }
            }

            // Returns the collected entries, possibly none.
            return world;
        }

        /// <summary>
        /// Returns the entries with TagStory set. Alien, Astronaut and Balloon are the first three,
        /// and stork is among the last, since it sits near the end of the table.
        /// </summary>
        public static List<WordItem> WithTagStory()
        {
            // A fresh list per call.
            List<WordItem> story = new List<WordItem>();

            // An ordered pass over the whole table.
            foreach (var item in Library)
            {
                // Only TagStory is checked, regardless of any other flags the entry has.
                if (item.TagStory == true)
                {
                    // Appended in table order.
                    story.Add(item);
                }
            }

            // The list may be empty; it is never null.
            return story;
        }
        /// <summary>
        /// Runs once per process, before Library is first read or any method is first called, and
        /// the runtime makes sure only one thread runs it. If anything inside throws, later uses of
        /// the class fail with TypeInitializationException for the rest of the process.
        /// </summary>
        static WordLibrary()
        {
            // Each row sets Word, an Image taken from Resource.Drawable, and zero or more tag
            // flags. Rows that set no tag, such as Carrot, Chef, Compass, Gold and Teacher, are in
            // Library, but a filter returns a row only when its flag reads true. The table keeps
            // insertion order and is not sorted: fireworks, stork and puffin follow Zebra, and
            // puffin comes after stork. A new row needs a matching Resource.Drawable member, or
            // the build fails.
            Library = new List<WordItem>() {
                new WordItem(){ Word = "Acorn", Image = Resource.Drawable.acorn,TagWorld = true},
                new WordItem(){ Word = "Alien", Image = Resource.Drawable.alien,TagStory = true},
                new WordItem() { Word = "Ant", Image = Resource.Drawable.ant,TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Apple", Image = Resource.Drawable.apple , TagEasy = true, TagFood = true },
                new WordItem() { Word = "Astronaut", Image = Resource.Drawable.astronaut, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Ball", Image = Resource.Drawable.ball,TagEasy = true },
                new WordItem() { Word = "Balloon", Image = Resource.Drawable.balloon,TagStory = true},
                new WordItem() { Word = "Banana", Image = Resource.Drawable.banana ,TagFood = true},
                new WordItem() { Word = "Bat", Image = Resource.Drawable.bat , TagAnimals = true},
                new WordItem() { Word = "Bed", Image = Resource.Drawable.bed, TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Bee", Image = Resource.Drawable.bee, TagAnimals = true, TagEasy = true, TagStory = true},
                new WordItem() { Word = "Bell", Image = Resource.Drawable.bell , TagEasy = true},
                new WordItem() { Word = "Bicycle", Image = Resource.Drawable.bicycle,TagHouse = true, TagWorld = true},
                new WordItem() { Word = "Black", Image = Resource.Drawable.black, TagColNum = true},
                new WordItem() { Word = "Blue", Image = Resource.Drawable.blue, TagEasy = true, TagColNum = true},
                new WordItem() { Word = "Boat", Image = Resource.Drawable.boat, TagEasy = true, TagWorld = true, TagStory = true },
                new WordItem() { Word = "Book", Image = Resource.Drawable.book, TagEasy = true, TagHouse = true, TagStory = true},
                new WordItem() { Word = "Box", Image = Resource.Drawable.box, TagEasy = true,TagHouse = true},
                new WordItem() { Word = "Broccoli", Image = Resource.Drawable.broccoli,TagFood = true},
                new WordItem() { Word = "Broom", Image = Resource.Drawable.broom,TagHouse = true, TagStory = true},
                new WordItem() { Word = "Brown", Image = Resource.Drawable.brown, TagColNum = true},
                new WordItem() { Word = "Burger", Image = Resource.Drawable.burger,TagFood = true},
                new WordItem() { Word = "Cactus", Image = Resource.Drawable.cactus, TagWorld = true},
                new WordItem() { Word = "Cake", Image = Resource.Drawable.cake,TagEasy = true, TagFood = true, TagStory = true},
                new WordItem() { Word = "Camera", Image = Resource.Drawable.camera, TagWorld = true},
                new WordItem() { Word = "Car", Image = Resource.Drawable.car,TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Carrot", Image = Resource.Drawable.carrot},
                new WordItem() { Word = "Castle", Image = Resource.Drawable.castle, TagStory = true},
                new WordItem() { Word = "Cat", Image = Resource.Drawable.cat, TagAnimals = true, TagEasy = true, TagStory = true},
                new WordItem() { Word = "Chair", Image = Resource.Drawable.chair, TagHouse = true},
                new WordItem() { Word = "Cheese", Image = Resource.Drawable.cheese,TagFood = true},
                new WordItem() { Word = "Chef", Image = Resource.Drawable.chef},
                new WordItem() { Word = "Cherry", Image = Resource.Drawable.cherry, TagFood = true},
                new WordItem() { Word = "Chicken", Image = Resource.Drawable.chicken, TagAnimals = true, TagBirds = true, TagFood = true},
                new WordItem() { Word = "Clock", Image = Resource.Drawable.clock, TagEasy = true,TagHouse = true, TagWorld = true},
                new WordItem() { Word = "Clown", Image = Resource.Drawable.clown, TagStory = true},
                new WordItem() { Word = "Comb", Image = Resource.Drawable.comb , TagHouse = true},
                new WordItem() { Word = "Compass", Image = Resource.Drawable.compass},
                new WordItem() { Word = "Cow", Image = Resource.Drawable.cow, TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Crab", Image = Resource.Drawable.crab , TagAnimals = true},
                new WordItem() { Word = "Crow", Image = Resource.Drawable.crow,TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Crown", Image = Resource.Drawable.crown , TagStory = true},
                new WordItem() { Word = "Cupcake", Image = Resource.Drawable.cupcake,TagFood = true},
                new WordItem() { Word = "Cutlery", Image = Resource.Drawable.cutlery, TagHouse= true},
                new WordItem() { Word = "Diamond", Image = Resource.Drawable.diamond, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Dog", Image = Resource.Drawable.dog, TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Dolphin", Image = Resource.Drawable.dolphin, TagAnimals = true},
                new WordItem() { Word = "Dragon", Image = Resource.Drawable.dragon , TagStory = true},
                new WordItem() { Word = "Dress", Image = Resource.Drawable.dress,TagHouse = true},
                new WordItem() { Word = "Duck", Image = Resource.Drawable.duck , TagAnimals = true, TagBirds = true, TagEasy = true},
                new WordItem() { Word = "Eagle", Image = Resource.Drawable.eagle, TagAnimals = true,TagBirds = true},
                new WordItem() { Word = "Earth", Image = Resource.Drawable.earth, TagWorld = true},
                new WordItem() { Word = "Egg", Image = Resource.Drawable.egg,TagBirds = true, TagEasy = true, TagFood = true},
                new WordItem() { Word = "Eight", Image = Resource.Drawable.eight, TagColNum = true},
                new WordItem() { Word = "Elephant", Image = Resource.Drawable.elephant, TagAnimals = true},
                new WordItem() { Word = "Eleven", Image = Resource.Drawable.eleven, TagColNum = true},
                new WordItem() { Word = "Eye", Image = Resource.Drawable.eye,TagEasy = true},
                new WordItem() { Word = "Fairy", Image = Resource.Drawable.fairy, TagStory = true},
                new WordItem() { Word = "Fan", Image = Resource.Drawable.fan, TagHouse = true},
                new WordItem() { Word = "Farmer", Image = Resource.Drawable.farmer},
                new WordItem() { Word = "Feather", Image = Resource.Drawable.feather, TagBirds = true, TagWorld = true},
                new WordItem() { Word = "Fire", Image = Resource.Drawable.fire, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Fireman", Image = Resource.Drawable.fireman},
                new WordItem() { Word = "Fish", Image = Resource.Drawable.fish, TagAnimals = true, TagFood = true},
                new WordItem() { Word = "Five", Image = Resource.Drawable.five , TagColNum = true},
                new WordItem() { Word = "Flamingo", Image = Resource.Drawable.flamingo, TagAnimals = true,TagBirds = true},
                new WordItem() { Word = "Foot", Image = Resource.Drawable.foot , TagEasy = true },
                new WordItem() { Word = "Four", Image = Resource.Drawable.four , TagColNum = true},
                new WordItem() { Word = "Fox", Image = Resource.Drawable.fox, TagAnimals = true,TagEasy = true},
                new WordItem() { Word = "Frog", Image = Resource.Drawable.frog, TagAnimals = true,TagEasy = true},
                new WordItem() { Word = "Gift", Image = Resource.Drawable.gift , TagEasy = true, TagStory = true},
                new WordItem() { Word = "Giraffe", Image = Resource.Drawable.giraffe, TagAnimals = true},
                new WordItem() { Word = "Goat", Image = Resource.Drawable.goat, TagAnimals = true},
                new WordItem() { Word = "Gold", Image = Resource.Drawable.gold },
                new WordItem() { Word = "Grapes", Image = Resource.Drawable.grapes,TagFood = true},
                new WordItem() { Word = "Grass", Image = Resource.Drawable.grass},
                new WordItem() { Word = "Green", Image = Resource.Drawable.green, TagEasy = true, TagColNum = true},
                new WordItem() { Word = "Grey", Image = Resource.Drawable.grey , TagColNum = true},
                new WordItem() { Word = "Guitar", Image = Resource.Drawable.guitar, TagStory = true},
                new WordItem() { Word = "Hand", Image = Resource.Drawable.hand},
                new WordItem() { Word = "Hat", Image = Resource.Drawable.hat,TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Heart", Image = Resource.Drawable.heart, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Honey", Image = Resource.Drawable.honey,TagFood = true},
                new WordItem() { Word = "Horse", Image = Resource.Drawable.horse, TagAnimals = true},
                new WordItem() { Word = "Hotdog", Image = Resource.Drawable.hotdog,TagFood = true},
                new WordItem() { Word = "House", Image = Resource.Drawable.house, TagHouse = true},
                new WordItem() { Word = "Island", Image = Resource.Drawable.island, TagWorld = true},
                new WordItem() { Word = "Jelly", Image = Resource.Drawable.jelly, TagEasy = true,TagFood = true},
                new WordItem() { Word = "Jellyfish", Image = Resource.Drawable.jellyfish, TagAnimals = true},
                new WordItem() { Word = "Juice", Image = Resource.Drawable.juice,TagFood = true},
                new WordItem() { Word = "Kangaroo", Image = Resource.Drawable.kangaroo, TagAnimals = true},
                new WordItem() { Word = "Key", Image = Resource.Drawable.key , TagEasy = true, TagHouse = true},
                new WordItem() { Word = "King", Image = Resource.Drawable.king , TagStory = true},
                new WordItem() { Word = "Kiwi", Image = Resource.Drawable.kiwi , TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Knight", Image = Resource.Drawable.knight, TagStory = true},
                new WordItem() { Word = "Lamp", Image = Resource.Drawable.lamp, TagHouse = true},
                new WordItem() { Word = "Laptop", Image = Resource.Drawable.laptop, TagHouse = true},
                new WordItem() { Word = "Leaf", Image = Resource.Drawable.leaf, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Lion", Image = Resource.Drawable.lion, TagAnimals = true},
                new WordItem() { Word = "Magnet", Image = Resource.Drawable.magnet},
                new WordItem() { Word = "Map", Image = Resource.Drawable.map, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Mermaid", Image = Resource.Drawable.mermaid},
                new WordItem() { Word = "Milk", Image = Resource.Drawable.milk,TagFood = true},
                new WordItem() { Word = "Monkey", Image = Resource.Drawable.monkey, TagAnimals = true},
                new WordItem() { Word = "Moon", Image = Resource.Drawable.moon, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Moose", Image = Resource.Drawable.moose, TagAnimals = true},
                new WordItem() { Word = "Mountain", Image = Resource.Drawable.mountain, TagWorld = true},
                new WordItem() { Word = "Mouse", Image = Resource.Drawable.mouse, TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Nine", Image = Resource.Drawable.nine , TagColNum = true},
                new WordItem() { Word = "Nose", Image = Resource.Drawable.nose , TagEasy = true},
                new WordItem() { Word = "One", Image = Resource.Drawable.one , TagEasy = true, TagColNum = true},
                new WordItem() { Word = "Orange", Image =Resource.Drawable.orange1, TagColNum = true},
                new WordItem() { Word = "Orange", Image = Resource.Drawable.orange2, TagFood = true},
                new WordItem() { Word = "Ostrich", Image = Resource.Drawable.ostrich,TagAnimals = true,TagBirds = true},
                new WordItem() { Word = "Owl", Image = Resource.Drawable.owl , TagAnimals = true, TagBirds = true, TagEasy = true},
                new WordItem() { Word = "Panda", Image = Resource.Drawable.panda, TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Parrot", Image = Resource.Drawable.parrot, TagAnimals = true,TagBirds = true, TagStory = true},
                new WordItem() { Word = "Peacock", Image = Resource.Drawable.peacock, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Pelican", Image = Resource.Drawable.pelican, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Pen", Image = Resource.Drawable.pen, TagEasy = true, TagHouse = true, TagStory = true},
                new WordItem() { Word = "Pencil", Image = Resource.Drawable.pencil , TagStory = true},
                new WordItem() { Word = "Penguin", Image = Resource.Drawable.penguin, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Pie", Image = Resource.Drawable.pie,TagEasy = true, TagFood = true},
                new WordItem() { Word = "Pig", Image = Resource.Drawable.pig, TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Pigeon", Image = Resource.Drawable.pigeon, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Pilot", Image = Resource.Drawable.pilot, TagWorld = true},
                new WordItem() { Word = "Pineapple", Image = Resource.Drawable.pinapple, TagFood = true},
                new WordItem() { Word = "Pink", Image = Resource.Drawable.pink, TagColNum = true},
                new WordItem() { Word = "Pizza", Image = Resource.Drawable.pizza,TagFood = true},
                new WordItem() { Word = "Pot", Image = Resource.Drawable.pot , TagHouse = true},
                new WordItem() { Word = "Pumpkin", Image = Resource.Drawable.pumpkin , TagStory = true, TagFood = true },
                new WordItem() { Word = "Purple", Image = Resource.Drawable.purple, TagColNum = true},
                new WordItem() { Word = "Pyramid", Image = Resource.Drawable.pyramid, TagWorld = true},
                new WordItem() { Word = "Rain", Image = Resource.Drawable.rain , TagEasy = true},
                new WordItem() { Word = "Rainbow", Image = Resource.Drawable.rainbow, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Red", Image = Resource.Drawable.red, TagColNum = true},
                new WordItem() { Word = "Rhino", Image = Resource.Drawable.rhino, TagAnimals = true},
                new WordItem() { Word = "Rocket", Image = Resource.Drawable.rocket, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Rose", Image = Resource.Drawable.rose, TagEasy = true, TagWorld = true, TagStory = true},
                new WordItem() { Word = "Sandwich", Image = Resource.Drawable.sandwich, TagFood = true},
                new WordItem() { Word = "Satellite", Image = Resource.Drawable.satellite},
                new WordItem() { Word = "Seagull", Image = Resource.Drawable.seagull, TagAnimals = true,TagBirds = true},
                new WordItem() { Word = "Seahorse", Image = Resource.Drawable.seahorse, TagAnimals = true},
                new WordItem() { Word = "Seal", Image = Resource.Drawable.seal, TagAnimals = true},
                new WordItem() { Word = "Seven", Image = Resource.Drawable.seven,TagColNum = true},
                new WordItem() { Word = "Shark", Image = Resource.Drawable.shark , TagAnimals = true},
                new WordItem() { Word = "Sheep", Image = Resource.Drawable.sheep, TagAnimals = true},
                new WordItem() { Word = "Shoe", Image = Resource.Drawable.shoe , TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Six", Image = Resource.Drawable.six , TagColNum = true},
                new WordItem() { Word = "Snail", Image = Resource.Drawable.snail, TagAnimals = true, },
                new WordItem() { Word = "Snake", Image = Resource.Drawable.snake , TagAnimals = true},
                new WordItem() { Word = "Sofa", Image = Resource.Drawable.sofa,TagHouse = true},
                new WordItem() { Word = "Spider", Image = Resource.Drawable.spider, TagAnimals = true},
                new WordItem() { Word = "Spoon", Image = Resource.Drawable.spoon, TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Star", Image = Resource.Drawable.star , TagEasy = true},
                new WordItem() { Word = "Starfish", Image = Resource.Drawable.starfish, TagAnimals = true},
                new WordItem() { Word = "Strawberry", Image = Resource.Drawable.strawberry, TagFood = true},
                new WordItem() { Word = "Sun", Image = Resource.Drawable.sun, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Swan", Image = Resource.Drawable.swan, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Table", Image = Resource.Drawable.table, TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Tap", Image = Resource.Drawable.tap, TagEasy = true,TagHouse = true},
                new WordItem() { Word = "Teacher", Image = Resource.Drawable.teacher},
                new WordItem() { Word = "Teapot", Image = Resource.Drawable.teapot,TagHouse = true},
                new WordItem() { Word = "Telephone", Image = Resource.Drawable.telephone, TagHouse = true},
                new WordItem() { Word = "Telescope", Image = Resource.Drawable.telescope},
                new WordItem() { Word = "Television", Image = Resource.Drawable.television, TagHouse = true},
                new WordItem() { Word = "Ten", Image = Resource.Drawable.ten , TagColNum = true},
                new WordItem() { Word = "Three", Image = Resource.Drawable.three , TagEasy = true, TagColNum = true},
                new WordItem() { Word = "Tiger", Image = Resource.Drawable.tiger, TagAnimals = true},
                new WordItem() { Word = "Toilet", Image = Resource.Drawable.toilet, TagHouse = true},
                new WordItem() { Word = "Tomato", Image = Resource.Drawable.tomato , TagFood = true},
                new WordItem() { Word = "Tooth", Image = Resource.Drawable.tooth , TagEasy = true , TagHouse = true, TagStory = true},
                new WordItem() { Word = "Tornado", Image = Resource.Drawable.tornado , TagWorld = true},
                new WordItem() { Word = "Tortoise", Image = Resource.Drawable.tortoise, TagAnimals = true},
                new WordItem() { Word = "Toucan", Image = Resource.Drawable.toucan, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Toys", Image = Resource.Drawable.toys, TagEasy = true, TagHouse = true},
                new WordItem() { Word = "Tree", Image = Resource.Drawable.tree, TagEasy = true, TagWorld = true},
                new WordItem() { Word = "Turkey", Image = Resource.Drawable.turkey, TagAnimals = true, TagBirds = true},
                new WordItem() { Word = "Twelve", Image = Resource.Drawable.twelve,TagColNum = true},
                new WordItem() { Word = "Two", Image = Resource.Drawable.two , TagEasy = true, TagColNum = true},
                new WordItem() { Word = "Umbrella", Image = Resource.Drawable.umbrella, TagHouse = true},
                new WordItem() { Word = "Vase", Image = Resource.Drawable.vase,TagHouse = true},
                new WordItem() { Word = "Vulture", Image = Resource.Drawable.vulture, TagAnimals = true,TagBirds = true},
                new WordItem() { Word = "Whale", Image = Resource.Drawable.whale, TagAnimals = true},
                new WordItem() { Word = "Wheel", Image = Resource.Drawable.wheel, TagEasy = true},
                new WordItem() { Word = "Window", Image = Resource.Drawable.window, TagHouse = true},
                new WordItem() { Word = "Witch", Image = Resource.Drawable.witch, TagStory = true},
                new WordItem() { Word = "Worm", Image = Resource.Drawable.worm,TagAnimals = true, TagEasy = true},
                new WordItem() { Word = "Yellow", Image = Resource.Drawable.yellow , TagColNum = true},
                new WordItem() { Word = "Zebra", Image = Resource.Drawable.zebra , TagAnimals = true},
                new WordItem() { Word = "fireworks", Image = Resource.Drawable.firework, TagWorld = true, TagStory = true },
                new WordItem() { Word = "stork", Image = Resource.Drawable.stork,TagAnimals = true, TagBirds = true,TagStory = true},
                new WordItem() { Word = "puffin", Image = Resource.Drawable.puffin,TagAnimals = true, TagBirds = true},
            };  
        }
    }
}
