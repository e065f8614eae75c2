#!/bin/sh
# Stand-in for the installation's Simulation.bat, the batch step that ProjectPrizm3.ExecuteBatchFile
# runs from the working folder, with the project's simulation file (<project>.sim) as its one
# argument, before Application starts Simulation.exe. A shell script here (it runs by its run bit);
# it puts that file in the working folder as Simulation.sim, where the simulator reads its input.
cp "$1" Simulation.sim
