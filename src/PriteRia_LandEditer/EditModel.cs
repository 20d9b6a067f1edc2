using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Diagnostics;

namespace PriteRia_LandEditer
{
  /**
   * The LandEditer Model
   */
  public class EditModel
  {
    /***** Attributes *****/
    private ArrayList LandList;
    private EditController theController;
    /// <summary>
    /// Shared with the save worker. Each SaveMap call replaces it with a new copy, and the worker
    /// serializes whatever it holds when it reaches Serialize.
    /// </summary>
    private ArrayList SaveList;
    /// <summary>
    /// Every save worker holds this lock, so only one of them writes TileMap.dat at a time.
    /// </summary>
    private object SaveLock = new object();

    /// <summary>
    /// Grid side length. The three grids are sized from it once, in the constructor, to Sections *
    /// Sections cells, which is 81 for 9.
    /// </summary>
    public int Sections = 9;
    /// <summary>
    /// Dirt cell codes: 0 none, 1 Desert, 2 Beach, 3 Grass, 4 Soil. Cell (x, y) sits at index y *
    /// Sections + x, so (2, 3) is index 29.
    /// </summary>
    public int[] DirtGridValues;
    /// <summary>
    /// Sea cell codes: 0 none, 1 Salt, 2 Fresh.
    /// </summary>
    public int[] SeaGridValues;
    /// <summary>
    /// Tree cell codes: 0 none, 1 Cacti, 2 Palm, 3 Oak.
    /// </summary>
    public int[] TreeGridValues;

    /***** Constructors *****/
    /// <summary>
    /// Setting up the constructor of the Land Editor model class
    /// </summary>
    /// <param name="aController"></param>
    public EditModel(EditController aController)
    {
      // Starts empty. LoadMap replaces this instance rather than filling it.
      LandList = new ArrayList();

      theController = aController;

      // All cells are 0 until UpdateLand first runs.
      DirtGridValues = new int[Sections * Sections];
      SeaGridValues = new int[Sections * Sections];
      TreeGridValues = new int[Sections * Sections];

    }// end of constructor

    /***** Properties *****/
    /// <summary>
    /// Gets and returns the created Land List
    /// </summary>
    public ArrayList landList
    {
      // Returns the live list, not a copy, so changes made through it go through neither CanAdd
      // nor a save.
      get { return LandList; }
    }// end of landList

    /***** Method *****/
    /// <summary>
    /// Method to save the current Land Map
    /// </summary>
    public void SaveMap()
    {
      // Create new background worker to handle the saving proccess
      BackgroundWorker SaveWorker = new BackgroundWorker();
      // Copy the list here, as the spreads go on changing it while the worker saves
      SaveList = new ArrayList(LandList);

      // sets the new binary formatter
      SaveWorker.DoWork += (object o, DoWorkEventArgs args) =>
        {
          BackgroundWorker b = o as BackgroundWorker;

          BinaryFormatter formatter = new BinaryFormatter();
          // Locate the save file's location; one save writes at a time, and always the newest copy
          lock (SaveLock)
          {
            using (FileStream saveFile = File.OpenWrite("TileMap.dat"))
            {
              // Every element must be of a type BinaryFormatter can serialize. If one is not, the
              // exception ends this handler and shows up only as args.Error in the completed
              // handler.
              formatter.Serialize(saveFile, SaveList);
            }
          }
        };

      // Indicate the worker has finished saving
      SaveWorker.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs args) =>
        {
          // write to debug info for error handling
          Debug.WriteLine(args.Error == null ? "finished saving" : "saving failed: " + args.Error.Message);
        };

      // Returns at once and the file is written later on a pool thread, so the caller never waits
      // for or learns the outcome. Each call starts its own worker, so a chain of spreads queues
      // one write per change.
      SaveWorker.RunWorkerAsync();

    }// End of SaveMap

    /// <summary>
    /// A method to reload the previously created Land List - if available
    /// </summary>
    public void LoadMap()
    {
      // A missing or unreadable TileMap.dat throws out of this method, since nothing here catches
      // it.
      BinaryFormatter formatter = new BinaryFormatter();
      // read back only the map's own types
      formatter.Binder = new LandBinder();
      // opens the preset save file location to reload the list
      using (FileStream saveFile = File.OpenRead("TileMap.dat"))
      {
        // The list is swapped in one assignment after a full read, so a failed open, read or cast
        // leaves the previous list in place. The cast expects the ArrayList root that SaveMap
        // writes.
        LandList = (ArrayList)formatter.Deserialize(saveFile);
      }
      // The grids are not part of the saved file and are rebuilt from the loaded list.
      UpdateLand();
      UpdateViews();

    }// end of LoadMap

    /// <summary>
    /// Add Land Method to add a new Land item to the map
    /// </summary>
    /// <param name="aLand"></param>
    public void AddLand(Land aLand)
    {
      // Access the CanAdd method to check conditions before allowing changes to be made
      if (CanAdd(aLand))
      {
        // Reached only when no tile already sits at this cell, which keeps one added tile per
        // cell.
        LandList.Add(aLand);

        // SaveMap copies the list immediately, so the save includes this tile.
        SaveMap();
        UpdateLand();
        UpdateViews();
      }

    }// end of AddLand

    /// <summary>
    /// Delete a selected Land item from the map
    /// </summary>
    /// <param name="selected"></param>
    public void DeleteLand(int selected)
    {
      // Removes the entry at position selected. A negative or too-large index matches nothing, yet
      // the map is still saved and refreshed.
      for (int i = 0; i < landList.Count; i++)
      {
        if (selected == i)
        {
          // Only one i can equal selected, so the indices shifting after RemoveAt cause no second
          // removal.
          landList.RemoveAt(i);
        }
      }
      SaveMap();
      UpdateLand();
      UpdateViews();
    }// end of DeleteLand

    /// <summary>
    /// A method to update the Land
    /// Rebuilds the grid values from the Land list
    /// </summary>
    public void UpdateLand()
    {
      // Reset each of the three go list values
      for (int j = 0; j < 81; j++)
      {
        // 81 is Sections * Sections for the 9 by 9 grid. Every cell is cleared first so that a
        // cell whose tile was removed goes blank.
        SeaGridValues[j] = 0;
        DirtGridValues[j] = 0;
        TreeGridValues[j] = 0;
      }// end of for loop

      // loop through each item in the ArrayList
      foreach (Land l in LandList)
      {
        // posX and posY are the tile's cell. xPos and yPos walk the grid in step with i, moving
        // right along a row and then down to the next row.
        int posX, posY;
        // Set x pos to 0 with y pos to 0 to start at the left most cell in the grid
        int xPos = 0, yPos = 0;
        int value;

        // if one of the types of dirt form the Dirt type continue to set new positions
        if (l.name == "Desert" || l.name == "Beach" || l.name == "Grass" || l.name == "Soil")
        {
          // Names outside the nine listed in these branches are drawn on no grid.
          posX = l.x_pos;
          posY = l.y_pos;
          // check all the grids from 0 to the number of cells within the grid = 81
          for (int i = 0; i < Sections * Sections; i++)
          {
            // Matches when i == posY * Sections + posX, so a tile at (8, 1) fills index 17. A
            // position outside 0..8 never matches and leaves that tile off the grids.
            if (xPos == posX && yPos == posY)
            {
              // set each change to 0 or 1
              if (l.name == "Desert")
              {
                value = 1;
                // Writing one grid and zeroing the other two keeps at most one nonzero value per
                // cell. Where two tiles share a cell, the one later in LandList wins.
                DirtGridValues[i] = value;
                SeaGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
              else if (l.name == "Beach")
              {
                value = 2;
                DirtGridValues[i] = value;
                SeaGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
              else if (l.name == "Grass")
              {
                value = 3;
                DirtGridValues[i] = value;
                SeaGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
              else if (l.name == "Soil")
              {
                value = 4;
                DirtGridValues[i] = value;
                SeaGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
            }
            xPos++;
            // reset the items to new rows
            if (xPos == Sections)
            {
              xPos = 0;
              yPos++;
            }
          }
        }
        // if part of the water types set up the location
        else if (l.name == "Salt" || l.name == "Fresh")
        {
          posX = l.x_pos;
          posY = l.y_pos;
          for (int i = 0; i < Sections * Sections; i++)
          {
            // Same one-value-per-cell rule as for the dirt names.
            if (xPos == posX && yPos == posY)
            {
              if (l.name == "Salt")
              {
                value = 1;
                SeaGridValues[i] = value;
                DirtGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
              else if (l.name == "Fresh")
              {
                value = 2;
                SeaGridValues[i] = value;
                DirtGridValues[i] = 0;
                TreeGridValues[i] = 0;
              }
            }
            xPos++;
            if (xPos == Sections)
            {
              xPos = 0;
              yPos++;
            }
          }
        }
        //if the land tiles include any tree types set up the position
        else if (l.name == "Cacti" || l.name == "Palm" || l.name == "Oak")
        {
          posX = l.x_pos;
          posY = l.y_pos;
          for (int i = 0; i < Sections * Sections; i++)
          {
            // Same one-value-per-cell rule. A tree tile's cell therefore shows Dirt 0, with no
            // ground beneath it.
            if (xPos == posX && yPos == posY)
            {
              if (l.name == "Cacti")
              {
                value = 1;
                TreeGridValues[i] = value;
                SeaGridValues[i] = 0;
                DirtGridValues[i] = 0;
              }
              else if (l.name == "Palm")
              {
                value = 2;
                TreeGridValues[i] = value;
                SeaGridValues[i] = 0;
                DirtGridValues[i] = 0;
              }
              else if (l.name == "Oak")
              {
                value = 3;
                TreeGridValues[i] = value;
                SeaGridValues[i] = 0;
                DirtGridValues[i] = 0;
              }
            }
            xPos++;
            if (xPos == Sections)
            {
              xPos = 0;
              yPos++;
            }
          }
        }
      } // end of foreach loop
      // Every rebuild ends with a view refresh.
      UpdateViews();

    }// end of UpdateLand

    /// <summary>
    /// Update the game view with new land changes
    /// </summary>
    public void UpdateViews()
    {
      // Forwards to the controller given at construction. A null controller throws here.
      theController.UpdateViews();

    }// end of UpdateVoews

    /// <summary>
    /// Check to see if conditions have been met to add land items to the game
    /// </summary>
    /// <param name="aLand"></param>
    /// <returns></returns>
    public bool CanAdd(Land aLand)
    {
      bool add = true;
      // The array only tests for an empty list. The scan below reads the live list.
      Land[] checking = (Land[])LandList.ToArray(typeof(Land));

      // Check the length of the land item, if the card has not been created yet then assume it can be added
      if (checking.Length != 0)
      {
        // Any existing tile at the same (x_pos, y_pos) refuses the add, whatever its kind. An
        // empty list always allows it.
        foreach (Land l in landList)
        {
          // check the new items position, if not equal to items already in the list, then it can be added
          if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos)
          {
            add = false;
            break;
          }
          else
          {
            // This reset does not change the outcome. The loop breaks on the first match, so add
            // ends false exactly when some tile shares the cell.
            add = true;
          }
        }// end of bool
      }

      return add;
    }// end of CanAdd

    /// <summary>
    /// Check if land tiles, can actually be changed to a new time
    /// </summary>
    /// <param name="aLand"></param>
    /// <returns></returns>
    public bool CanChange(Land aLand)
    {
      // Starts true. Only Dirt and Forest types have rules, and every other type passes.
      bool change = true;

      // Checks to make sure the land tile being changed is a soil tile and no longer includes a tree tile
      if (aLand.type == "Dirt")
      {
        // A Dirt tile is refused on a cell that holds any Forest tile.
        foreach (Land l in landList)
        {
          // check to make sure the land types are matching a tree type
          if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.type == "Forest")
          {
            // if the land tile already has a tree type, it can no longer change the code to be fect
            change = false;
          }
        }

        // if the dirt is soil and matches the soil tile change to be soil tile also in the list
        if (aLand.name == "Soil")
        {
          // Soil additionally needs every tile at the cell to be Dirt, so Water there refuses it
          // too.
          foreach (Land l in landList)
          {
            // check if the dirt tile overlaps a valid soil tile or not
            if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.type != "Dirt")
            {
              // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
              change = false;
            }
          }
        }
      }
      // if the land tiles are set to be tree types they must also check for the correct land type before being created
      else if (aLand.type == "Forest")
      {
        // Forest on a cell holding Water is refused. The name passes below also refuse it, because
        // Water fails both the ground-name test and the Soil test.
        foreach (Land l in landList)
        {
          // check to see if the water types overlap with the land tiles
          if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.type == "Water")
          {
            // make sure the water tiles don't overlap with the soil and trees
            change = false;
          }
        }

        // Cacti passes if every tile at the cell is Desert or, failing that, if every tile there
        // is Soil. A cell with only Soil fails the first pass and then passes the second. With no
        // tile at the cell, both passes leave change true.
        if (aLand.name == "Cacti")
        {
          foreach (Land l in landList)
          {
            // check if the dirt tile overlaps a valid soil tile or not
            if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Desert")
            {
              // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
              change = false;
              break;
            }
            else
            {
              // Each non-matching tile sets change back to true, so the result comes from the
              // break alone. With an empty list the loop never runs and change keeps the Water
              // result.
              change = true;
            }
          }

          // Second chance: the cell may hold only Soil.
          if (change == false)
          {
            foreach (Land l in landList)
            {
              // check if the dirt tile overlaps a valid soil tile or not
              if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Soil")
              {
                // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
                change = false;
                break;
              }
              else
              {
                change = true;
              }
            }
          }
        }
        else if (aLand.name == "Palm")
        {
          // Palm passes if every tile at the cell is Beach or, failing that, if every tile there
          // is Soil.
          foreach (Land l in landList)
          {
            // check if the dirt tile overlaps a valid soil tile or not
            if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Beach")
            {
              // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
              change = false;
              break;
            }
            else
            {
              change = true;
            }
          }

          if (change == false)
          {
            foreach (Land l in landList)
            {
              // check if the dirt tile overlaps a valid soil tile or not
              if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Soil")
              {
                // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
                change = false;
                break;
              }
              else
              {
                change = true;
              }
            }
          }
        }
        else
        {
          // Oak, and any other Forest name, passes if every tile at the cell is Grass or, failing
          // that, if every tile there is Soil.
          foreach (Land l in landList)
          {
            // check if the dirt tile overlaps a valid soil tile or not
            if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Grass")
            {
              // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
              change = false;
              break;
            }
            else
            {
              change = true;
            }
          }

          if (change == false)
          {
            foreach (Land l in landList)
            {
              // check if the dirt tile overlaps a valid soil tile or not
              if (l.x_pos == aLand.x_pos && l.y_pos == aLand.y_pos && l.name != "Soil")
              {
                // if the land tile is not a soil tile the tree no longer has valid soil and can't spread properly
                change = false;
                break;
              }
              else
              {
                change = true;
              }
            }
          }
        }

      }
      // if the item does not match in either Dirt or Forest category, it can be changed
      else
      {
        change = true;
      }
      return change;
    }// end of CanChange

    /****** methods to control the spread of all land tiles ******/
    #region dirt land spreads
    /// <summary>
    /// Spreads the desert land upwards
    /// </summary>
    /// <param name="aLand"></param>
    public void DesertSpreadUp(Land aLand)
    {
      // Snapshot taken before any change. The loop walks this array while the body adds to and
      // removes from LandList, which a foreach over the live list would not allow.
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        // Filters on the neighbour's own row, 0 to Sections inclusive.
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          // aLand supplies only the position, and its own kind is not checked. Up is y_pos - 1, so
          // a source at (3, 5) converts the tile at (3, 4).
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Only Soil and Grass turn to Desert. Beach, water and trees at that cell stay.
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              // The replacement takes the neighbour's cell, not aLand's.
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              // Add before delete: the new tile is appended after index i, so i still names the
              // old tile. For that moment both share the cell, and the rebuild shows the later
              // one, the Desert.
              landList.Add(changed);
              UpdateLand();
              // DeleteLand also saves and rebuilds, so each conversion starts its own background
              // save. i comes from the snapshot and names the same LandList entry only while
              // nothing before it has been removed since the snapshot.
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of DesertSpreadUp

    /// <summary>
    /// Spreads the desert land down
    /// </summary>
    /// <param name="aLand"></param>
    public void DesertSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          // Down is y_pos + 1: a source at (3, 5) converts (3, 6).
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of DesertSpreadDown

    /// <summary>
    /// Spreads the desert land left
    /// </summary>
    /// <param name="aLand"></param>
    public void DesertSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          // Left is x_pos - 1: a source at (3, 5) converts (2, 5).
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of DesertSpreadLeft

    /// <summary>
    /// Spreads the desert land right
    /// </summary>
    /// <param name="aLand"></param>
    public void DesertSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          // Right is x_pos + 1: a source at (3, 5) converts (4, 5).
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of DesertSpreadRight

    /// <summary>
    /// Spreads the grass land up
    /// </summary>
    /// <param name="aLand"></param>
    public void GrassSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Grass takes only Soil, so Desert and Beach neighbours stay.
            if (inList[i].name == "Soil")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              // Same add, rebuild, delete order as the desert spreads, for the same index reason.
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of GrassSpreadUp

    /// <summary>
    /// Spreads the grass land down
    /// </summary>
    /// <param name="aLand"></param>
    public void GrassSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1. Only Soil converts.
            if (inList[i].name == "Soil")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of GrassSpreadDown

    /// <summary>
    ///  Spreads the grass land left
    /// </summary>
    /// <param name="aLand"></param>
    public void GrassSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1. Only Soil converts.
            if (inList[i].name == "Soil")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of GrassSpreadLeft

    /// <summary>
    /// Spreads the grass land right
    /// </summary>
    /// <param name="aLand"></param>
    public void GrassSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1. Only Soil converts.
            if (inList[i].name == "Soil")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of GrassSpreadRight

    /// <summary>
    /// Spreads the beach land up
    /// </summary>
    /// <param name="aLand"></param>
    public void BeachSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // A Beach turns neighbouring Fresh water to Salt and leaves dirt and trees alone.
            // Unlike the SaltSpread methods, the new Salt tile does not spread further.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of BeachSpreadUp

    /// <summary>
    /// Spreads the beach land down
    /// </summary>
    /// <param name="aLand"></param>
    public void BeachSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1, with the same Fresh to Salt rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of BeachSpreadDown

    /// <summary>
    /// Spreads the beach land left
    /// </summary>
    /// <param name="aLand"></param>
    public void BeachSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1, with the same Fresh to Salt rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of BeachSpreadLeft

    /// <summary>
    /// Spreads the beach land right
    /// </summary>
    /// <param name="aLand"></param>
    public void BeachSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1, with the same Fresh to Salt rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of BeachSpreadRight
    #endregion

    #region tree land spreads
    /// <summary>
    /// Spreads the cacti plant up: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or dirt deserted tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void CactiSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // The Soil or Desert tile is replaced, not covered. After the swap that cell reads
            // Dirt 0 and Tree 1.
            if (inList[i].name == "Soil" || inList[i].name == "Desert")
            {
              Land changed = new Tree("Forest", "Cacti", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Cacti);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of CactiSpreadUp

    /// <summary>
    /// Spreads the cacti plant down: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or dirt deserted tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void CactiSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1. Soil or Desert becomes Cacti.
            if (inList[i].name == "Soil" || inList[i].name == "Desert")
            {
              Land changed = new Tree("Forest", "Cacti", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Cacti);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of CactiSpreadDown

    /// <summary>
    /// Spreads the cacti plant left: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or dirt deserted tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void CactiSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1. Soil or Desert becomes Cacti.
            if (inList[i].name == "Soil" || inList[i].name == "Desert")
            {
              Land changed = new Tree("Forest", "Cacti", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Cacti);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of CactiSpreadLeft

    /// <summary>
    /// Spreads the cacti plant right: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or dirt deserted tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void CactiSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1. Soil or Desert becomes Cacti.
            if (inList[i].name == "Soil" || inList[i].name == "Desert")
            {
              Land changed = new Tree("Forest", "Cacti", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Cacti);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of CactiSpreadRight

    /// <summary>
    /// Spreads the palm plant up: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or beach tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void PalmSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // The Soil or Beach tile is replaced. After the swap that cell reads Dirt 0 and Tree
            // 2.
            if (inList[i].name == "Soil" || inList[i].name == "Beach")
            {
              Land changed = new Tree("Forest", "Palm", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Palm);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of PalmSpreadUp

    /// <summary>
    /// Spreads the palm plant down: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or beach tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void PalmSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1. Soil or Beach becomes Palm.
            if (inList[i].name == "Soil" || inList[i].name == "Beach")
            {
              Land changed = new Tree("Forest", "Palm", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Palm);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of PalmSpreadDown

    /// <summary>
    /// Spreads the palm plant left: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or beach tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void PalmSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1. Soil or Beach becomes Palm.
            if (inList[i].name == "Soil" || inList[i].name == "Beach")
            {
              Land changed = new Tree("Forest", "Palm", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Palm);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of PalmSpreadLeft

    /// <summary>
    /// Spreads the palm plant right: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or beach tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void PalmSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1. Soil or Beach becomes Palm.
            if (inList[i].name == "Soil" || inList[i].name == "Beach")
            {
              Land changed = new Tree("Forest", "Palm", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Palm);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of PalmSpreadRight

    /// <summary>
    /// Spreads the oak plant up: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or grass tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void OakSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // The Soil or Grass tile is replaced. After the swap that cell reads Dirt 0 and Tree
            // 3.
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Tree("Forest", "Oak", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Oak);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of OakSpreadUp

    /// <summary>
    /// Spreads the oak plant down: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or grass tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void OakSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1. Soil or Grass becomes Oak.
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Tree("Forest", "Oak", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Oak);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of OakSpreadDown

    /// <summary>
    /// Spreads the oak plant left: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or grass tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void OakSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1. Soil or Grass becomes Oak.
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Tree("Forest", "Oak", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Oak);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of OakSpreadLeft

    /// <summary>
    /// Spreads the oak plant right: note, can not spread in the same soil space as a healthy plant; 
    /// only able to spread to either soil or grass tiles
    /// </summary>
    /// <param name="aLand"></param>
    public void OakSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1. Soil or Grass becomes Oak.
            if (inList[i].name == "Soil" || inList[i].name == "Grass")
            {
              Land changed = new Tree("Forest", "Oak", inList[i].x_pos, inList[i].y_pos, Tree.TreeType.Oak);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of OakSpreadRight
    #endregion

    #region sea spreads
    /// <summary>
    /// spreads the salt water upward
    /// Spreaads the salt land from salt water in an upwards manner
    /// Changes some saltLands within the upwards range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltLandSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Any Dirt tile becomes Beach, and so do Oak trees, while Cacti and Palm stay. A Beach
            // neighbour is rebuilt as a new Beach tile, which still starts a save.
            if (inList[i].type == "Dirt" || inList[i].name == "Oak")
            {
              Land changed = new Dirt("Dirt", "Beach", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Beach);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of SaltLandSpreadUp

    /// <summary>
    /// spreads the salt water downward
    /// Spreaads the salt land from salt water in a downwards manner
    /// Changes some saltLands within the downwards range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltLandSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1, with the same Dirt or Oak to Beach rule.
            if (inList[i].type == "Dirt" || inList[i].name == "Oak")
            {
              Land changed = new Dirt("Dirt", "Beach", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Beach);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of SaltLandSpreadDown

    /// <summary>
    /// spreads the salt water left
    /// Spreaads the salt land from salt water in a left direction
    /// Changes some saltLands within the left range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltLandSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1, with the same Dirt or Oak to Beach rule.
            if (inList[i].type == "Dirt" || inList[i].name == "Oak")
            {
              Land changed = new Dirt("Dirt", "Beach", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Beach);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of SaltLandSpreadLeft

    /// <summary>
    /// spreads the salt water right
    /// Spreaads the salt land from salt water in a right direction
    /// Changes some saltLands within the right range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltLandSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1, with the same Dirt or Oak to Beach rule.
            if (inList[i].type == "Dirt" || inList[i].name == "Oak")
            {
              Land changed = new Dirt("Dirt", "Beach", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Beach);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of SaltLandSpreadRight

    /// <summary>
    /// spreads the fresh land up
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshLandSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Any Dirt tile becomes Grass, Grass included, and Cacti dies back to Desert. Palm and
            // Oak stay.
            if (inList[i].type == "Dirt")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
            else if (inList[i].name == "Cacti")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of FreshLandSpreadUp

    /// <summary>
    /// spreads the fresh land down
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshLandSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1. Dirt becomes Grass and Cacti becomes Desert.
            if (inList[i].type == "Dirt")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
            else if (inList[i].name == "Cacti")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of FreshLandSpreadDown

    /// <summary>
    /// spreads the fresh land left
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshLandSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1. Dirt becomes Grass and Cacti becomes Desert.
            if (inList[i].type == "Dirt")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
            else if (inList[i].name == "Cacti")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of FreshLandSpreadLeft

    /// <summary>
    /// spreads the fresh land right
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshLandSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1. Dirt becomes Grass and Cacti becomes Desert.
            if (inList[i].type == "Dirt")
            {
              Land changed = new Dirt("Dirt", "Grass", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Grass);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
            else if (inList[i].name == "Cacti")
            {
              Land changed = new Dirt("Dirt", "Desert", inList[i].x_pos, inList[i].y_pos, Dirt.DirtType.Desert);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
            }
          }
        }
      }
    }// end of FreshLandSpreadRight

    /// <summary>
    /// spreads the salt water
    /// Spreaads the salt ladn from salt water
    /// Changes some freshlands within the range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Only Fresh converts, and each conversion lowers the Fresh count by one, so the
            // recursion ends. The flood reaches every Fresh tile joined to aLand through Fresh
            // neighbours, and its depth is at most the number of Fresh tiles in the list.
            if (inList[i].name == "Fresh")
            {
              // Each converted tile starts its own background save, so a flood over 20 tiles
              // queues 20 writes.
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              // Recursion starts only after the swap, so the inner calls see this cell as Salt and
              // neither convert it back nor loop on it.
              SaltSpreadUp(changed);
              SaltSpreadDown(changed);
              SaltSpreadLeft(changed);
              SaltSpreadRight(changed);
            }
          }
        }
      }
    }// end of SaltSpreadUp

    /// <summary>
    /// spreads the salt water down
    /// Spreaads the salt land from salt water in a downwards manner
    /// Changes some freshlands within the downwards range to spread
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1, with the same flood rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              SaltSpreadUp(changed);
              SaltSpreadDown(changed);
              SaltSpreadLeft(changed);
              SaltSpreadRight(changed);
            }
          }
        }
      }
    }// end of SaltSpreadDown

    /// <summary>
    /// spreads the salt water left
    /// changes a fresh tile to a salt tile to the left
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1, with the same flood rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              SaltSpreadUp(changed);
              SaltSpreadDown(changed);
              SaltSpreadLeft(changed);
              SaltSpreadRight(changed);
            }
          }
        }
      }
    }// end of SaltSpreadLeft

    /// <summary>
    /// spreads the salt water right
    /// changes a fresh tile to a salt tile to the right
    /// </summary>
    /// <param name="aLand"></param>
    public void SaltSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1, with the same flood rule.
            if (inList[i].name == "Fresh")
            {
              Land changed = new Water("Water", "Salt", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Salt);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              SaltSpreadUp(changed);
              SaltSpreadDown(changed);
              SaltSpreadLeft(changed);
              SaltSpreadRight(changed);
            }
          }
        }
      }
    }// end of SaltSpreadRight

    /// <summary>
    /// spreads the fresh water up
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshSpreadUp(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos - 1))
          {
            // Mirror of the salt flood: every Salt tile joined through Salt neighbours turns
            // Fresh. It ends because each step lowers the Salt count by one.
            if (inList[i].name == "Salt")
            {
              Land changed = new Water("Water", "Fresh", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Fresh);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              // Recursion follows the swap so the inner calls see this cell as Fresh already.
              FreshSpreadUp(changed);
              FreshSpreadDown(changed);
              FreshSpreadLeft(changed);
              FreshSpreadRight(changed);
            }
          }
        }
      }
    }// end of FreshSpreadUp

    /// <summary>
    /// spreads the fresh water down
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshSpreadDown(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == aLand.x_pos && inList[i].y_pos == (aLand.y_pos + 1))
          {
            // Down is y_pos + 1, with the same flood rule.
            if (inList[i].name == "Salt")
            {
              Land changed = new Water("Water", "Fresh", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Fresh);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              FreshSpreadUp(changed);
              FreshSpreadDown(changed);
              FreshSpreadLeft(changed);
              FreshSpreadRight(changed);
            }
          }
        }
      }
    }// end of FreshSpreadDown

    /// <summary>
    /// spreads the fresh water left
    /// changes a salt tile to a fresh tile to the left
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshSpreadLeft(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].x_pos >= 0 && inList[i].x_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos - 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Left is x_pos - 1, with the same flood rule.
            if (inList[i].name == "Salt")
            {
              Land changed = new Water("Water", "Fresh", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Fresh);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              FreshSpreadUp(changed);
              FreshSpreadDown(changed);
              FreshSpreadLeft(changed);
              FreshSpreadRight(changed);
            }
          }
        }
      }
    }// end of FreshSpreadLeft

    /// <summary>
    /// spreads the fresh water right
    /// changes a salted tile to a fresh tile to the right
    /// </summary>
    /// <param name="aLand"></param>
    public void FreshSpreadRight(Land aLand)
    {
      Land[] inList = (Land[])LandList.ToArray(typeof(Land));

      for (int i = 0; i < inList.Length; i++)
      {
        if (inList[i].y_pos >= 0 && inList[i].y_pos <= Sections)
        {
          if (inList[i].x_pos == (aLand.x_pos + 1) && inList[i].y_pos == aLand.y_pos)
          {
            // Right is x_pos + 1, with the same flood rule.
            if (inList[i].name == "Salt")
            {
              Land changed = new Water("Water", "Fresh", inList[i].x_pos, inList[i].y_pos, Water.WaterType.Fresh);
              landList.Add(changed);
              UpdateLand();
              DeleteLand(i);
              UpdateViews();
              FreshSpreadUp(changed);
              FreshSpreadDown(changed);
              FreshSpreadLeft(changed);
              FreshSpreadRight(changed);
            }
          }
        }
      }
    }// end of FreshSpreadRight
    #endregion

  }// end of class
}// end of namespace
