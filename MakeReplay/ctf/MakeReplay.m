function MakeReplay(Setting)
% MakeReplay  Writes a replay record for the overcurrent element into the current folder, as the
%   COMTRADE (IEEE C37.111-1999) ASCII pair replay.cfg and replay.dat: 8 analog channels VA VB VC VD
%   (V) and IA IB IC ID (A), 50 Hz, 200 samples at Fs = 1000 Hz, each value stored as x/0.001.
%   A, B and C are a balanced three-phase set of amplitude 1, D = A + B + C. Setting: 'No Model'
%   (the default) or 'With Model', which adds to IA, IB and IC a DC offset that cancels each one's
%   value at t = 0 and decays as exp(-t/0.04).
if nargin < 1
  Setting = 'No Model';
end
t = (0:199)' / 1000;
Voltage = cos(2*pi*50*t - [0, 2*pi/3, -2*pi/3]);
Current = Voltage;
switch Setting
  case 'No Model'
  case 'With Model'
    Current = Current - Current(1, :) .* exp(-t/0.04);
  otherwise
    error('MakeReplay:Setting', 'Setting must be ''No Model'' or ''With Model''');
end
Samples = [Voltage, sum(Voltage, 2), Current, sum(Current, 2)];

cfg = fopen('replay.cfg', 'w');
fprintf(cfg, 'MakeReplay,1,1999\r\n8,8A,0D\r\n');
Phases = 'ABCD';
Kinds = 'VI';
Units = 'VA';
for n = 1:8
  k = (n > 4) + 1;
  Phase = Phases(mod(n - 1, 4) + 1);
  fprintf(cfg, '%d,%c%c,%c,,%c,0.001,0,0,-99999,99999,1,1,P\r\n', n, Kinds(k), Phase, Phase, Units(k));
end
fprintf(cfg, '50\r\n1\r\n1000,200\r\n01/01/2000,00:00:00.000000\r\n01/01/2000,00:00:00.000000\r\nASCII\r\n1\r\n');
fclose(cfg);

dat = fopen('replay.dat', 'w');
fprintf(dat, ['%d,%d', repmat(',%d', 1, 8), '\r\n'], [(1:200)', round(t * 1e6), round(Samples / 0.001)]');
fclose(dat);
end
